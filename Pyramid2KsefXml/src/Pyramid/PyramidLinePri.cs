/*
 * Maps a line's LINEPRI price block; the two price amounts are nullable decimals, while an absent
 * Unit_Price_Base element leaves the int at 0 rather than null.
 */
using System.Xml.Serialization;

namespace Pyramid2KsefXml.Pyramid
{
    [XmlRoot("LINEPRI")]
    public class PyramidLinePri
    {
        [XmlElement("Pri_Type")]
        public string PriType { get; set; } = null!;

        [XmlElement("Pri_Aaa")]
        public decimal? PriAaa { get; set; }

        [XmlElement("Pri_Aab")]
        public decimal? PriAab { get; set; }

        [XmlElement("Unit_Price_Base")]
        public int UnitPriceBase { get; set; }

        [XmlElement("Pri_Unit")]
        public string PriUnit { get; set; } = null!;
    }
}
