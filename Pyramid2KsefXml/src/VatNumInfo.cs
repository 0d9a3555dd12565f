/*
 * Splits a VAT or organisation number into an optional two-letter country prefix and the remaining
 * characters, and classifies the prefix as domestic, EU or other.
 */
namespace Pyramid2KsefXml;


public class VatNumInfo
{
    public string? VatNumCleared { get; set; }
    public string? VatNumCountryCode { get; set; }
    public CountryType CountryType { get; set; } = CountryType.Domestic;

    /// <summary>
    /// True for blank input and also for a bare prefix: "DE" leaves VatNumCleared empty.
    /// </summary>
    public bool VatNumEmpty => string.IsNullOrWhiteSpace(VatNumCleared);

    // Zbiór krajów UE
    private static readonly HashSet<string> euCountries = new HashSet<string>
    {
        "AT", "BE", "BG", "HR", "CY", "CZ", "DK", "EE",
        "FI", "FR", "DE", "GR", "EL", "HU", "IE", "IT", "LV",
        "LT", "LU", "MT", "NL", "PT", "RO", "SK", "SI", "ES", "SE"
    };

    /// <summary>
    /// Trims and upper-cases first. " de123456789" gives code DE, number 123456789 and EU;
    /// "1234567890" gets code PL and Domestic; "GB123" is Other; blank input gives null code and
    /// number with Domestic.
    /// </summary>
    public static VatNumInfo GetVatNumInfo(string orgNo)
    {
        if (string.IsNullOrWhiteSpace(orgNo))
        {
            return new VatNumInfo { VatNumCleared = null, VatNumCountryCode = null, CountryType = CountryType.Domestic };
        }

        VatNumInfo result = new VatNumInfo();
        string cleanedOrgNo = orgNo.Trim().ToUpper();

        // char.IsLetter also accepts non-ASCII letters, so any input starting with two letters is
        // treated as having a prefix.
        if (cleanedOrgNo.Length >= 2 && char.IsLetter(cleanedOrgNo[0]) && char.IsLetter(cleanedOrgNo[1]))
        {
            string prefix = cleanedOrgNo.Substring(0, 2);
            string remaining = cleanedOrgNo.Substring(2);

            result.CountryType = DetermineCountryType(prefix);
            result.VatNumCountryCode = prefix;
            result.VatNumCleared = remaining;
        }
        else
        {
            result.VatNumCountryCode = "PL";
            result.VatNumCleared = cleanedOrgNo;
            result.CountryType = CountryType.Domestic;
        }

        return result;
    }

    /// <summary>
    /// PL is checked first because the EU set does not list it.
    /// </summary>
    public static CountryType DetermineCountryType(string countryCode)
    {
        if (countryCode == "PL")
        {
            return CountryType.Domestic;
        }
        else if (euCountries.Contains(countryCode))
        {
            return CountryType.EU;
        }
        else
        {
            return CountryType.Other;
        }
    }
}
