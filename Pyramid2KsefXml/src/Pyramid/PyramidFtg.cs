/*
 * Maps one FTG party block (name, addresses, identifiers, contact, VAT number, bank data) and
 * decides whether two such blocks describe different parties. CodeEnum turns the raw Code text
 * into an FtgCode role. HasSignificantDifferences hands both objects to ContentCompare, together
 * with an exclusion list of Code and CodeEnum and FtgComparizator as the field comparator, and
 * negates the answer.
 */
using Pyramid2KsefXml.Enums;
using System.Xml.Serialization;

namespace Pyramid2KsefXml.Pyramid
{
    [XmlRoot("FTG")]
    public class PyramidFtg
    {
        private FtgCode? _codeEnum;

        [XmlElement("Code")]
        public string Code { get; set; } = null!;

        [XmlIgnore]
        public FtgCode? CodeEnum
        {
            get
            {
                if (_codeEnum.HasValue)
                    return _codeEnum;

                // Enum.TryParse here is case-sensitive and also accepts numeric text: "BY" gives
                // FtgCode.BY, "by" or "XX" gives null, and "1" gives PE; a null Code fails the
                // parse and yields null.
                if (Enum.TryParse(Code, out FtgCode ftgcodeenum))
                    return ftgcodeenum;

                return null;
            }
        }

        [XmlElement("OrgNo")]
        public string OrgNo { get; set; } = null!;

        [XmlElement("CustomerNo")]
        public string CustomerNo { get; set; } = null!;

        [XmlElement("OVT")]
        public string? OVT { get; set; }

        [XmlElement("CompanyCode")]
        public string CompanyCode { get; set; } = null!;

        [XmlElement("Name")]
        public string Name { get; set; } = null!;

        [XmlElement("Address1")]
        public string Address1 { get; set; } = null!;

        [XmlElement("Address2")]
        public string Address2 { get; set; } = null!;

        [XmlElement("Address3")]
        public string Address3 { get; set; } = null!;

        [XmlElement("Address4")]
        public string Address4 { get; set; } = null!;

        [XmlElement("ContactID")]
        public string ContactID { get; set; } = null!;

        [XmlElement("ContactName")]
        public string ContactName { get; set; } = null!;

        [XmlElement("ContactTel")]
        public string ContactTel { get; set; } = null!;

        [XmlElement("ContactEmail")]
        public string? ContactEmail { get; set; }

        [XmlElement("Vat_No")]
        public string VatNo { get; set; } = null!;

        [XmlElement("Country")]
        public string? Country { get; set; }

        [XmlElement("BankCode")]
        public string BankCode { get; set; } = null!;

        [XmlElement("BankName")]
        public string BankName { get; set; } = null!;

        [XmlElement("BankAccount")]
        public string BankAccount { get; set; } = null!;

        /// <summary>
        /// Field comparator for HasSignificantDifferences: strips a leading "ul." (exact case),
        /// trims only what follows it, then compares ordinally ignoring case. Example: "ul. Main 5"
        /// vs "MAIN 5" becomes "Main 5" vs "MAIN 5" and matches, while "UL. Main 5" keeps its
        /// prefix and does not. Both arguments must be non-null, since StartsWith is called on
        /// each.
        /// </summary>
        public bool FtgComparizator(string s1, string s2)
        {
            if (s1.StartsWith("ul."))
            {
                s1 = s1.Substring(3).Trim();
            }
            if (s2.StartsWith("ul."))
            {
                s2 = s2.Substring(3).Trim();
            }

          return string.Equals(s1, s2, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Checks for significant differences between this FTG and another, excluding Code and CodeEnum.
        /// Ignores the "ul." prefix in comparisons.
        /// </summary>
        /// <param name="other">The other FTG to compare against.</param>
        /// <returns>True if there are significant differences; otherwise, false.</returns>
        public bool HasSignificantDifferences(PyramidFtg other)
        {
            // A null other block counts as a difference and returns true before any field is
            // compared.
            if (other == null)
                return true;

            // Define properties to exclude
            var excludeProperties = new List<string>
            {
                nameof(Code),
                nameof(CodeEnum),
            };

            // Code and CodeEnum are passed by name as excluded fields; the comparison result is
            // negated, so equal contents give false.
            return !ContentCompare.AreContentsEqualIgnoreCase(
                this,
                other,
                fieldsExcluded: excludeProperties,
                FtgComparizator
            );
        }

        /// <summary>
        /// Provides a string representation of the FTG.
        /// </summary>
        /// <returns>A string describing the FTG.</returns>
        public override string ToString()
        {
            // When Code does not parse, CodeEnum is null and the text is just "FTG ".
            return $"FTG {CodeEnum}";
        }
    }
}
