/*
 * Filters for a certificate query; each field is optional.
 */
namespace Talberix.KSeF.Communication
{
    public class QueryCertificatesRequest
    {
        public string certificateSerialNumber { get; set; }

        public string name { get; set; }

        /// <summary>
        /// Nullable, so an unset type or status is left out of the filter.
        /// </summary>
        public KsefCertificateType? type { get; set; }

        public CertificateListItemStatus? status { get; set; }

        public string expiresAfter { get; set; }
    }
}
