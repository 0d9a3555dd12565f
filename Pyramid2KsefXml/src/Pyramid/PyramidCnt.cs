/*
 * Maps the CNT block holding quantity and line counts, both kept as unparsed text.
 */
using System.Xml.Serialization;

namespace Pyramid2KsefXml.Pyramid
{
    [XmlRoot("CNT")]
    public class PyramidCnt
    {
        [XmlElement("Qty_Cnt")]
        public string QtyCnt { get; set; } = null!;

        [XmlElement("Line_Cnt")]
        public string LineCnt { get; set; } = null!;
    }
}
