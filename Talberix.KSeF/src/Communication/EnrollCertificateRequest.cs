using System.Xml.Schema;

using Talberix.KSeF.Extensions;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Żądanie wydania certyfikatu KSeF (POST /api/v2/certificates/enrollments).
    /// CSR musi być w formacie DER zakodowany Base64.
    /// </summary>
    public class EnrollCertificateRequest
    {
        /// <summary>
        /// Nazwa certyfikatu, pomaga zidentyfikować certyfikaty.
        /// </summary>
        public string certificateName { get; set; }

        /// <summary>
        /// Typ certyfikatu KSeF.
        /// </summary>
        public KsefCertificateType certificateType { get; set; }

        /// <summary>
        /// Zakodowane w standardzie Base64 żądanie podpisania certyfikatu
        /// w formacie DER (PKCS#10).
        /// </summary>
        public string csr { get; set; }

        /// <summary>
        /// Data i czas żądanego początku okresu ważności certyfikatu (ISO 8601).
        /// Format: "2026-01-29T10:00:00+01:00" lub "2026-01-29T09:00:00Z" (UTC).
        /// </summary>
        public string validFrom { get; set; }
    }
}
