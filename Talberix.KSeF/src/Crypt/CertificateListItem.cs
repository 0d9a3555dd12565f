using System.Security.Cryptography.X509Certificates;

namespace Talberix.KSeF.Crypt
{
    /// <summary>
    /// Pomocnicza klasa dla listy certyfikatów
    /// </summary>
    public class CertificateListItem
    {
        private X509Certificate2 x509Certificate2;
        private bool isCertVerified;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="cert">certyfikat</param>
        public CertificateListItem(X509Certificate2 cert)
        {
            x509Certificate2 = cert;
            // Verified once at construction and cached; callers may overwrite the result through
            // IsCertVerified.
            isCertVerified = cert.Verify();
        }

        /// <summary>
        /// certyfikat x509
        /// </summary>
        public X509Certificate2 X509Certificate2 => x509Certificate2;
        /// <summary>
        /// status weryfikacji
        /// </summary>
        public bool IsCertVerified { get => isCertVerified; set => isCertVerified = value; }
    }
}
