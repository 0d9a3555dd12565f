namespace Talberix.KSeF.Certificates
{
    using System.Security;
    using Talberix.KSeF.Communication;

    /// <summary>
    /// Parametry certyfikatu w formacie PEM lub pfx.
    /// </summary>
    public class KsefCertificateContainer
    {
        /// <summary>
        /// Klucz prywatny w formacie PEM.
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// Numer seryjny certyfikatu w formacie PEM.
        /// </summary>
        public string CertificateSerialNumber { get; set; }

        /// <summary>
        /// Certyfikat w formacie PEM lub w postaci pliku pfx.
        /// </summary>
        public string Certificate { get; set; }

        /// <summary>
        /// Typ certyfikatu.
        /// </summary>
        public KsefCertificateType CertificateType { get; set; }

        /// <summary>
        /// Hasło do klucza prywatnego (tylko PEM).
        /// </summary>
        public SecureString KeyPassword { get; set; }
    }
}
