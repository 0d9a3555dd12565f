/*
 * Maps one SUMTAX entry, with its tax rate and two amounts as required decimals.
 */
using System.Xml.Serialization;

namespace Pyramid2KsefXml.Pyramid
{
    [XmlRoot("SUMTAX")]
    public class PyramidSumTax
    {
        [XmlElement("Sumtax_Code")]
        public string Code { get; set; } = null!;

        [XmlElement("Sumtax_Type")]
        public string Type { get; set; } = null!;

        [XmlElement("Sumtax_Category")]
        public string Category { get; set; } = null!;

        [XmlElement("Sumtax_VatRate")]
        public decimal VatRate { get; set; }

        [XmlElement("Sumtax_Moa_125")]
        public decimal Moa125 { get; set; }

        [XmlElement("Sumtax_Moa_124")]
        public decimal Moa124 { get; set; }

        /// <summary>
        /// The serializer needs this public parameterless constructor to build instances while
        /// reading XML.
        /// </summary>
        public PyramidSumTax() { }

        /// <summary>
        /// netAmount lands in Moa125 and taxAmount in Moa124, and Category is left unset. Example:
        /// ("A", "S", 23, 100, 23) gives Moa125 100 and Moa124 23.
        /// </summary>
        public PyramidSumTax(string code, string type, decimal vatRate, decimal netAmount, decimal taxAmount)
        {
            this.Code = code;
            this.Type = type;
            this.VatRate = vatRate;
            this.Moa125 = netAmount;
            this.Moa124 = taxAmount;
        }
    }
}
