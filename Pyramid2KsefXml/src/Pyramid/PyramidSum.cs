/*
 * Maps the SUM totals block: invoice and home currency codes and a set of Moa_ amount fields, two
 * of which have a _2 companion element. Every amount is kept as raw text, so an empty or malformed
 * value passes deserialization unnoticed and only surfaces where the text is parsed.
 */
using System.Xml.Serialization;

namespace Pyramid2KsefXml.Pyramid
{
    [XmlRoot("SUM")]
    public class PyramidSum
    {
        [XmlElement("Inv_Currency")]
        public string InvCurrency { get; set; } = null!;

        [XmlElement("Home_Currency")]
        public string HomeCurrency { get; set; } = null!;

        [XmlElement("Moa_9")]
        public string Moa9 { get; set; } = null!;

        [XmlElement("Moa_79")]
        public string Moa79 { get; set; } = null!;

        [XmlElement("Moa_125")]
        public string Moa125 { get; set; } = null!;

        [XmlElement("Moa_125_2")]
        public string Moa125_2 { get; set; } = null!;

        [XmlElement("Moa_131")]
        public string Moa131 { get; set; } = null!;

        [XmlElement("Moa_77")]
        public string Moa77 { get; set; } = null!;

        [XmlElement("Moa_165")]
        public string Moa165 { get; set; } = null!;

        [XmlElement("Moa_176")]
        public string Moa176 { get; set; } = null!;

        [XmlElement("Moa_176_2")]
        public string Moa176_2 { get; set; } = null!;
    }
}
