namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Revocation request with an optional reason.
    /// </summary>
    public class RevokeCertificateRequest
    {
        public CertificateRevocationReason? revocationReason { get; set; }
    }
}
