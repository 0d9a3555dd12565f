using System;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Odpowiedź na wydanie certyfikatu KSeF (POST /api/v2/certificates/enrollments).
    /// Zawiera referenceNumber operacji, której stan należy sprawdzić osobno.
    /// </summary>
    public class EnrollCertificateResponse
    {
        /// <summary>
        /// Numer referencyjny operacji wydania certyfikatu.
        /// Używany do sprawdzenia stanu przetwarzania certyfikatu.
        /// </summary>
        public string referenceNumber { get; set; }

        /// <summary>
        /// Data i czas zaakceptowania żądania wydania certyfikatu (ISO 8601).
        /// </summary>
        public string timestamp { get; set; }

        /// <summary>
        /// Timestamp jako DateTime (DateTime.MinValue, gdy nie da się go odczytać).
        /// </summary>
        public DateTime TimestampDateTime
        {
            // Parses with the current culture; an empty, null or unparsable timestamp yields
            // DateTime.MinValue rather than throwing.
            get
            {
                return DateTime.TryParse(timestamp, out var pp) ? pp : DateTime.MinValue;
            }
        }
    }
}
