namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Certyfikat KSeF z listy wyszukiwania (bez treści certyfikatu)
    /// </summary>
    public class CertificateListItem
    {
        public string certificateSerialNumber { get; set; }
        public string name { get; set; }
        public KsefCertificateType type { get; set; }
        public string commonName { get; set; }
        public CertificateListItemStatus status { get; set; }
        public TokenAuthorIdentifierTypeIdentifier subjectIdentifier { get; set; }
        /// <summary>
        /// The dates are plain strings and must be parsed before comparing or checking expiry.
        /// </summary>
        public string validFrom { get; set; }
        public string validTo { get; set; }
        public string lastUseDate { get; set; }
    }
}
