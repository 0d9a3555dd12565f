/*
 * Holds an access token and its expiry text as read from JSON, and derives from them the parsed
 * expiry, a validity check against local time, a hex SHA-256 digest of the token and a short
 * display string.
 */
using Newtonsoft.Json;
using System;

namespace Talberix.KSeF
{
    public class TokenInfo
    {
        public string token { get; set; }
        public string validUntil { get; set; }

        /// <summary>
        /// Pole tylko do odczytu - oblicza czas mernd z odpowiedz
        /// </summary>
        [JsonIgnore]
        public DateTime ValidUntilDateTime { get { return DateTime.Parse(validUntil); } }

        /// <summary>
        /// Hash SHA-256 od wartości tokena
        /// </summary>
        public string TokenHash { get { return token==null ? null : Sha256HashString(token); } }

        /// <summary>
        /// Parses validUntil on every read and compares it with local DateTime.Now, so an
        /// unparseable expiry text throws here rather than returning false.
        /// </summary>
        public bool IsValid
        {
            get
            {
                DateTime dt = ValidUntilDateTime;
                return ValidUntilDateTime > DateTime.Now;
            }
        }

        /// <summary>
        /// Shows only the first ten characters of the token, plus the expiry, in either wording.
        /// </summary>
        public override string ToString()
        {
            return IsValid
                ? $"Token {token.Substring(0, 10)}... ważny do {ValidUntilDateTime}"
                : $"Token {token.Substring(0, 10)}... - wygasł {ValidUntilDateTime}";
        }

        /// <summary>
        /// Hashes the UTF-8 bytes of the value and writes each byte as two lowercase hex digits, so
        /// the 32-byte digest always becomes a 64-character string.
        /// </summary>
        private static string Sha256HashString(string value)
        {
            using (var sha = System.Security.Cryptography.SHA256.Create())
            {
                var bytes = sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(value));
                var sb = new System.Text.StringBuilder();
                foreach (var b in bytes) sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }
    }
}
