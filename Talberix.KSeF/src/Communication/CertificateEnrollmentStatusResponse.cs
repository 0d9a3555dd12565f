namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Status wniosku o certyfikat KSeF
    /// </summary>
    public class CertificateEnrollmentStatusResponse
    {
        public string requestDate { get; set; }
        public StatusInfo status { get; set; }
        public string certificateSerialNumber { get; set; }
    }
}
