namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Limit i pozostała liczba
    /// </summary>
    public class CertificateLimit
    {
        public int remaining { get; set; }
        public int limit { get; set; }
    }
}
