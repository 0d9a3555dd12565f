/*
 * Maps the TRP transport block: method, optional text, cost and optional VAT, with cost and VAT
 * left as unparsed text.
 */
using System.Xml.Serialization;

namespace Pyramid2KsefXml.Pyramid
{
    [XmlRoot("TRP")]
    public class PyramidTrp
    {
        [XmlElement("Trp_Method")]
        public string TrpMethod { get; set; } = null!;

        [XmlElement("Trp_Txt")]
        public string? TrpTxt { get; set; }

        [XmlElement("Trp_Cost")]
        public string TrpCost { get; set; } = null!;

        [XmlElement("Trp_Vat")]
        public string? TrpVat { get; set; }
    }
}
