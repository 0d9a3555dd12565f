/*
 * Splits a free-text Polish address into street, postal code and city with regular expressions.
 * The street is tried with up to four patterns in turn, stopping at the first that yields a
 * non-empty value. The order is the prefixed pattern ending at a postal code, then the prefixed
 * pattern ending at a house number, then both again without the prefix. Postal code and city are
 * matched independently of the street.
 */
using System;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace Talberix.KSeF.Invoice
{
    /// <summary>
    /// Exposed to COM under a fixed class id and ProgId; ClassInterfaceType.None means COM clients
    /// reach it only through IAddressParser.
    /// </summary>
    [ComVisible(true)]
    [Guid("B2C3D4E5-F6A7-4B5C-9D0E-1F2A3B4C5D6E")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("AxaptaAddressParser.AddressParser")]
    public class AddressParser : IAddressParser
    {
        /// <summary>
        /// Lazily captures everything after the prefix up to the whitespace before the first NN-NNN
        /// postal code; commas in the capture are removed afterwards.
        /// </summary>
        private const string STREET_PATTERN = @"ul\.\s*([\w\d\s,\./]+?)\s+\d{2}-\d{3}";
        /// <summary>
        /// Captures non-digit text, whitespace and a number with an optional alphanumeric suffix,
        /// for addresses where no postal code follows the street.
        /// </summary>
        private const string STREET_PATTERN2 = @"ul\.\s*([^0-9]+\s+\d+[a-zA-Z0-9]*)";
        private const string POSTAL_CODE_PATTERN = @"\d{2}-\d{3}";
        /// <summary>
        /// The city is the text after the first postal code, up to the next comma or the end.
        /// </summary>
        private const string CITY_PATTERN = @"\d{2}-\d{3}\s+([^,]+)";

        public AxaptaAddress ParseAddress(string address)
        {
            if (string.IsNullOrEmpty(address))
                throw new ArgumentException("Address cannot be null or empty", nameof(address));

            var result = new AxaptaAddress();

            // Parsowanie ulicy - pierwszy wzorzec (z kodem pocztowym)
            var streetMatch = Regex.Match(address, STREET_PATTERN, RegexOptions.IgnoreCase);
            if (streetMatch.Success && streetMatch.Groups.Count > 1)
            {
                result.Street = streetMatch.Groups[1].Value.Replace(",", "").Trim();
            }

            // Parsowanie ulicy - drugi wzorzec (bez kodu pocztowego)
            if (string.IsNullOrEmpty(result.Street))
            {
                var streetMatch2 = Regex.Match(address, STREET_PATTERN2, RegexOptions.IgnoreCase);
                if (streetMatch2.Success && streetMatch2.Groups.Count > 1)
                {
                    result.Street = streetMatch2.Groups[1].Value.Replace(",", "").Trim();
                }
            }

            // Jeśli nadal nie znaleziono ulicy, spróbuj bez "ul." z pierwszym wzorcem
            string pattern;
            if (string.IsNullOrEmpty(result.Street))
            {
                // Removing the prefix leaves the leading \s*, so the match may start anywhere,
                // including the very beginning of the address.
                pattern = STREET_PATTERN.Replace(@"ul\.", "").Trim();
                streetMatch = Regex.Match(address, pattern, RegexOptions.IgnoreCase);
                if (streetMatch.Success && streetMatch.Groups.Count > 1)
                {
                    result.Street = streetMatch.Groups[1].Value.Replace(",", "").Trim();
                }
            }

            // Jeśli nadal nie znaleziono ulicy, spróbuj bez "ul." z drugim wzorcem
            if (string.IsNullOrEmpty(result.Street))
            {
                pattern = STREET_PATTERN2.Replace(@"ul\.", "").Trim();
                streetMatch = Regex.Match(address, pattern, RegexOptions.IgnoreCase);
                if (streetMatch.Success && streetMatch.Groups.Count > 1)
                {
                    result.Street = streetMatch.Groups[1].Value.Replace(",", "").Trim();
                }
            }

            // Parsowanie kodu pocztowego
            var postalCodeMatch = Regex.Match(address, POSTAL_CODE_PATTERN);
            if (postalCodeMatch.Success)
            {
                // Only the first NN-NNN occurrence is taken.
                result.PostalCode = postalCodeMatch.Value;
            }

            // Parsowanie miasta
            var cityMatch = Regex.Match(address, CITY_PATTERN, RegexOptions.IgnoreCase);
            if (cityMatch.Success && cityMatch.Groups.Count > 1)
            {
                result.City = cityMatch.Groups[1].Value.Trim();
            }

            // Parts that no pattern matched are left as the new result object holds them.
            return result;
        }
    }
}
