/*
 * Maps a line's LINETAX block with tax code, type, category and optional VAT reason as text; rate
 * and amount are nullable decimals, null when their elements are missing and otherwise needing
 * dot-decimal XML number text.
 */
using System.Xml.Serialization;

namespace Pyramid2KsefXml.Pyramid
{
    [XmlRoot("LINETAX")]
    public class PyramidLineTax
    {
        [XmlElement("Line_Tax_Code")]
        public string LineTaxCode { get; set; } = null!;

        [XmlElement("Line_Tax_Rate")]
        public decimal? LineTaxRate { get; set; }

        [XmlElement("Line_Tax_Type")]
        public string LineTaxType { get; set; } = null!;

        [XmlElement("Line_Tax_Category")]
        public string LineTaxCategory { get; set; } = null!;

        [XmlElement("Line_Tax_Amount")]
        public decimal? LineTaxAmount { get; set; }

        [XmlElement("Line_Vat_Reason")]
        public string? LineVatReason { get; set; }
    }
}
