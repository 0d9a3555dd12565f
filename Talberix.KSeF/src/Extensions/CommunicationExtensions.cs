using System;
using System.Globalization;
using System.Security;
using System.Text;
using System.Xml;
using Newtonsoft.Json.Linq;
using Talberix.KSeF.Communication.Sessions;
using Talberix.KSeF.Crypt;

namespace Talberix.KSeF.Extensions
{
    /// <summary>
    /// Rozszerzenia używane przez klienta API KSeF
    /// </summary>
    public static class CommunicationExtensions
    {
        /// <summary>
        /// Tekst jako chroniony string (tylko do odczytu)
        /// </summary>
        public static SecureString ConvertToSecureString(this string value)
        {
            return KeyHelper.ConvertToSecureString(value);
        }

        /// <summary>
        /// Chroniony string jako zwykły tekst; brak wartości daje pusty tekst
        /// </summary>
        public static string ConvertToInsecureString(this SecureString value)
        {
            return value == null ? string.Empty : KeyHelper.SecureStringToString(value);
        }

        /// <summary>
        /// Data w formacie API KSeF: ISO-8601 z przesunięciem strefy, np. 2025-03-05T10:15:00.000+01:00;
        /// bez czasu sama data 2025-03-05. Data bez wskazanej strefy jest traktowana jako lokalna.
        /// </summary>
        public static string KsefApiFormated(this DateTime date, bool withTime)
        {
            if (!withTime)
            {
                return date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            }
            return new DateTimeOffset(date).ToString("yyyy-MM-dd'T'HH:mm:ss.fffzzz", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Czas uniksowy w sekundach albo milisekundach; data bez wskazanej strefy jest traktowana jako lokalna
        /// </summary>
        public static long ConvertToUnixTimestamp(this DateTime date, bool milliseconds)
        {
            DateTimeOffset dateTimeOffset = new DateTimeOffset(date);
            return milliseconds ? dateTimeOffset.ToUnixTimeMilliseconds() : dateTimeOffset.ToUnixTimeSeconds();
        }

        /// <summary>
        /// Liczba szesnastkowa jako int, np. "9A" daje 154
        /// </summary>
        public static int ToDecInt(this string hex)
        {
            return Convert.ToInt32(hex, 16);
        }

        /// <summary>
        /// Czy tekst jest poprawnym dokumentem XML
        /// </summary>
        public static bool IsXml(this string text)
        {
            string trimmed = text?.Trim().TrimStart('\uFEFF');
            if (string.IsNullOrEmpty(trimmed) || trimmed[0] != '<')
            {
                return false;
            }
            try
            {
                new XmlDocument().LoadXml(trimmed);
                return true;
            }
            catch (XmlException)
            {
                return false;
            }
        }

        /// <summary>
        /// Czy zawartość pliku (UTF-8) jest poprawnym dokumentem XML
        /// </summary>
        public static bool IsXml(this FileMetadata fileMetadata)
        {
            return fileMetadata?.BytesContent != null && Encoding.UTF8.GetString(fileMetadata.BytesContent).IsXml();
        }

        /// <summary>
        /// Czy tekst jest poprawnym obiektem lub tablicą JSON
        /// </summary>
        public static bool IsJson(this string text)
        {
            string trimmed = text?.Trim().TrimStart('\uFEFF');
            if (string.IsNullOrEmpty(trimmed) || (trimmed[0] != '{' && trimmed[0] != '['))
            {
                return false;
            }
            try
            {
                JToken.Parse(trimmed);
                return true;
            }
            catch (Newtonsoft.Json.JsonReaderException)
            {
                return false;
            }
        }

        /// <summary>
        /// Tekst (UTF-8) w Base64, na żądanie w wariancie bezpiecznym dla adresu URL
        /// </summary>
        public static string Base64Encode(this string text, bool urlSafe)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            return urlSafe ? bytes.EncodeBase64UrlToString() : Convert.ToBase64String(bytes);
        }

        /// <summary>
        /// Opis (HelpInfo) elementu wyliczenia; pusty, gdy go nie ma
        /// </summary>
        public static string GetEnumHelpInfo(this Enum value)
        {
            return Extensions.GetHelpInfo(value);
        }
    }
}
