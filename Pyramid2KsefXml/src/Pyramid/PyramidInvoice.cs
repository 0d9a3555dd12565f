/*
 * Root mapping for an INVOICE document: single HEAD, BET, TRP, TOD and SUM blocks, an optional
 * CNT, and repeated HEADREF, FTG, LINE and SUMTAX elements. With XmlElement on a List, each
 * repeated element sits directly under INVOICE with no wrapper element, one list item per
 * occurrence.
 */
using System.Xml.Serialization;

namespace Pyramid2KsefXml.Pyramid
{
    [XmlRoot("INVOICE")]
    public class PyramidInvoice
    {
        [XmlElement("HEAD")]
        public PyramidHeader Head { get; set; } = null!;

        [XmlElement("HEADREF")]
        public List<PyramidHeadRef>? HeadRefs { get; set; }

        [XmlElement("BET")]
        public PyramidBet Bet { get; set; } = null!;

        [XmlElement("TRP")]
        public PyramidTrp Trp { get; set; } = null!;

        [XmlElement("TOD")]
        public PyramidTod Tod { get; set; } = null!;

        [XmlElement("FTG")]
        public List<PyramidFtg>? Ftgs { get; set; }

        [XmlElement("LINE")]
        public List<PyramidLine>? Lines { get; set; }

        [XmlElement("CNT")]
        public PyramidCnt? Cnt { get; set; }

        [XmlElement("SUM")]
        public PyramidSum Sum { get; set; } = null!;

        [XmlElement("SUMTAX")]
        public List<PyramidSumTax>? SumTaxes { get; set; }

    }
}
