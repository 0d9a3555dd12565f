using System.Collections.Generic;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// One page of certificate list items, with hasMore marking further results.
    /// </summary>
    public class QueryCertificatesResponse
    {
        public List<CertificateListItem> certificates { get; set; }

        public bool hasMore { get; set; }
    }
}
