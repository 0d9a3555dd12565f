/*
 * Turns key or certificate text into raw bytes. Text starting with a PEM header has its Base64
 * body collected between the BEGIN and END lines and decoded. Anything else is decoded as plain
 * Base64.
 */
using System;
using System.Text;

namespace Talberix.KSeF.Extensions
{

    public static class CertExtensions
    {
        /// <summary>
        /// Zwraca surowe bajty klucza dla:
        /// – PEM (zaczyna się od -----BEGIN)  ➜ odczyta blok Base-64, zdecoduje
        /// – Base-64               ➜ FromBase64String
        /// </summary>
        public static byte[] ParseKeyString(this string keyString)
        {
            if (string.IsNullOrEmpty(keyString))
                throw new ArgumentException("Klucz/certyfikat pusty", nameof(keyString));

            if (keyString.StartsWith("-----BEGIN", StringComparison.Ordinal))
                return ExtractPemBody(keyString);

            // Only outer whitespace is trimmed here; text that is not valid Base64 makes
            // FromBase64String throw FormatException.
            return Convert.FromBase64String(keyString.Trim());
        }

        private static byte[] ExtractPemBody(string pem)
        {
            var body = new StringBuilder();
            foreach (var line in pem.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (line.StartsWith("-----BEGIN", StringComparison.Ordinal))
                    continue;
                // Only the first PEM block is read; lines after its END marker are ignored, so a
                // second block in the same text is dropped.
                if (line.StartsWith("-----END", StringComparison.Ordinal))
                    break;
                body.Append(line.Trim());
            }

            string base64 = body.ToString();
            // A header and footer with nothing between them end here with FormatException.
            if (base64.Length == 0)
                throw new FormatException("Nie znaleziono treści klucza w PEM.");
            return Convert.FromBase64String(base64);
        }
    }
}
