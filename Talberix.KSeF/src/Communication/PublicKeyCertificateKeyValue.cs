namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Pairs a usages string with its certificate.
    /// </summary>
    public class PublicKeyCertificateKeyValue
    {
        public string Usages { get; set; }
        public PublicKeyCertificate PublicKeyCertificate { get; set; }
    }
}
