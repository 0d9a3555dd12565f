using Pyramid2KsefXml.Pyramid;

using Talberix.KSeF;
using Talberix.KSeF.Invoice;

using System;
using System.Collections.Generic;
using System.Linq;

namespace Pyramid2KsefXml
{
    /// <summary>
    /// Provides methods for parsing and converting field values representing dates in specific formats.
    /// </summary>
    /// <remarks>The FieldTypeHelper class is useful for working with date strings that use the YYMMDD
    /// format, commonly used in some industrial or legacy systems. All methods in this class return null if the input
    /// is invalid or cannot be parsed, allowing for safe handling of optional or malformed date fields.</remarks>
    public static class FieldTypeHelper
    {
        /// <summary>
        /// Parses a date string in the YYMMDD format and returns the corresponding DateTime value.
        /// </summary>
        /// <remarks>Two-digit years are interpreted as being in the 2000s (e.g., "25" becomes 2025). If the
        /// input is not exactly six digits or does not represent a valid date, the method returns null.</remarks>
        /// <param name="dateString">The date string to parse, expected in YYMMDD format (two-digit year, month, and day). Leading and trailing
        /// whitespace is ignored.</param>
        /// <returns>A nullable DateTime representing the parsed date, or null if the input is null, empty, improperly formatted, or
        /// does not represent a valid date.</returns>
        public static DateTime? ParseYYMMDD(string dateString)
        {
            // Null, empty and whitespace-only input all give null rather than an exception.
            if (string.IsNullOrWhiteSpace(dateString))
                return null;

            // Usuwanie zbędnych spacji na początku i końcu stringa
            dateString = dateString.Trim();

            // Sprawdzenie długości
            if (dateString.Length != 6 || !dateString.All(char.IsDigit))
                return null;

            // The all-digits check rules out formatting errors, so the only expected failure is an
            // impossible date such as "250230", which the DateTime constructor rejects.
            try
                {
                int year = int.Parse(dateString.Substring(0, 2));
                int month = int.Parse(dateString.Substring(2, 2));
                int day = int.Parse(dateString.Substring(4, 2));
                    // Years always land in 2000..2099: "991231" becomes 2099-12-31, never 1999.
                    return new DateTime(2000 + year, month, day);
                }
            catch
            {
                        return null;
        }
        }

        /// <summary>
        /// Parses a date in YYMMDD format and returns the corresponding date string in ISO 8601 format (YYYY-MM-DD).
        /// </summary>
        /// <remarks>Dates are interpreted using the YYMMDD convention, where the year is assumed to be
        /// in the 2000s.</remarks>
        /// <param name="dateString">A string representing the date to parse, expected in YYMMDD format (for example, "240601" for June 1, 2024).
        /// Leading and trailing whitespace is ignored.</param>
        /// <returns>A string containing the date in ISO 8601 format (YYYY-MM-DD) if the input is valid; otherwise, null.</returns>
        public static string? ParseYYMMDDToIso(string dateString)
        {
            var date = ParseYYMMDD(dateString);
            // Invariant digits and fixed separators: "240601" gives "2024-06-01"; invalid input
            // stays null.
            return date?.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// Picks the line rate enum value and the names of the summary fields (net base, tax, tax
        /// in PLN) that this rate's totals go into.
        /// </summary>
        internal static KsefInvoiceTaxMappingsInfo TranslateTaxCode(PyramidLineTax itemTax, Faktura faktura)
        {
            var ksefInvoiceMappingInfo = new KsefInvoiceTaxMappingsInfo();
            // A missing rate becomes 0 and so takes the zero-rate branch instead of failing as
            // unknown.
            switch (itemTax.LineTaxRate.GetValueOrDefault()) // stawka podatku
            {
                case 23: // P_12 == 23
                    ksefInvoiceMappingInfo.StawkaPodatkuWiersz = Talberix.KSeF.TStawkaPodatku.Item23;
                    ksefInvoiceMappingInfo.PolePodstawaPodatku = "P_13_1";
                    ksefInvoiceMappingInfo.PoleKwotaPodatku = "P_14_1";
                    ksefInvoiceMappingInfo.PoleKwotaPodatkuPLN = "P_14_1W";
                    break;

                case 8: // P_12 == 8
                    ksefInvoiceMappingInfo.StawkaPodatkuWiersz = Talberix.KSeF.TStawkaPodatku.Item8;
                    ksefInvoiceMappingInfo.PolePodstawaPodatku = "P_13_2";
                    ksefInvoiceMappingInfo.PoleKwotaPodatku = "P_14_2";
                    ksefInvoiceMappingInfo.PoleKwotaPodatkuPLN = "P_14_2W";
                    break;

                case 5: // P_12 == 5
                    ksefInvoiceMappingInfo.StawkaPodatkuWiersz = Talberix.KSeF.TStawkaPodatku.Item5;
                    ksefInvoiceMappingInfo.PolePodstawaPodatku = "P_13_3";
                    ksefInvoiceMappingInfo.PoleKwotaPodatku = "P_14_3";
                    ksefInvoiceMappingInfo.PoleKwotaPodatkuPLN = "P_14_3W";
                    break;

                // Zero-rate lines have no tax amount, so only the base field is set;
                // PoleKwotaPodatku and PoleKwotaPodatkuPLN stay unset.
                case 0: //stawka podatku "0" wymaga sprawdzenia kraju pochodzenia i klasyfikacji towaru/usługi 
                    {

                        // A missing buyer, address or country code yields the enum default, which
                        // falls to the default case and throws, unless the default equals one of
                        // the named members.
                        switch (faktura?.Podmiot2?.Adres?.KodKraju is TKodKraju kodKraju ? VatNumInfo.DetermineCountryType(kodKraju.ToString()) : default(CountryType))  // kraj nabywcy
                        {
                            case CountryType.Domestic:
                                ksefInvoiceMappingInfo.StawkaPodatkuWiersz = Talberix.KSeF.TStawkaPodatku.Item0KR;
                                ksefInvoiceMappingInfo.PolePodstawaPodatku = "P_13_6_1";    // 0% krajowa
                                break;
                            case CountryType.EU:
                                ksefInvoiceMappingInfo.StawkaPodatkuWiersz = Talberix.KSeF.TStawkaPodatku.Item0WDT;
                                ksefInvoiceMappingInfo.PolePodstawaPodatku = "P_13_6_2";    // 0% WDT
                                break;
                            case CountryType.Other:

                                ksefInvoiceMappingInfo.StawkaPodatkuWiersz = Talberix.KSeF.TStawkaPodatku.Item0EX;
                                ksefInvoiceMappingInfo.PolePodstawaPodatku = "P_13_6_3";    // 0% Eksport
                                break;
                            default:
                                throw new Exception($"Stawka 0% wymaga dodatkowej kategorii podatku (np. zw, oo, np_I, np_II). " +
                                                    $"Źródło: Line_Tax_Code \"{itemTax.LineTaxCode}\", Line_Tax_Category \"{itemTax.LineTaxCategory}\"");
                        }

                    }
                    break;
                // Any rate other than 23, 8, 5 or 0 is rejected, so each new rate needs its own
                // case.
                default: throw new InvalidOperationException($"Nieznany kod podatku: {itemTax.LineTaxRate.GetValueOrDefault()}%");
            }

            return ksefInvoiceMappingInfo;
        }
    }
}
