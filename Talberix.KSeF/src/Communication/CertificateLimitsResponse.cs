namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Limity wniosków i certyfikatów KSeF
    /// </summary>
    public class CertificateLimitsResponse
    {
        public bool canRequest { get; set; }
        public CertificateLimit enrollment { get; set; }
        public CertificateLimit certificate { get; set; }
    }
}
