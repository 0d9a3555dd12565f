namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Dane podmiotu do wniosku o certyfikat KSeF (pola Subject w CSR)
    /// </summary>
    public class CertificateEnrollmentDataResponse
    {
        public string commonName { get; set; }
        public string countryName { get; set; }
        public string givenName { get; set; }
        public string surname { get; set; }
        public string serialNumber { get; set; }
        public string uniqueIdentifier { get; set; }
        public string organizationName { get; set; }
        public string organizationIdentifier { get; set; }
    }
}
