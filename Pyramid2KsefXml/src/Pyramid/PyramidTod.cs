/*
 * Maps the TOD block: two terms text fields and a terms location, all raw strings with no parsing.
 */
using System.Xml.Serialization;

namespace Pyramid2KsefXml.Pyramid
{
    [XmlRoot("TOD")]
    public class PyramidTod
    {
        [XmlElement("Tod_Terms")]
        public string TodTerms { get; set; } = null!;

        [XmlElement("Tod_Terms2")]
        public string TodTerms2 { get; set; } = null!;

        [XmlElement("Tod_Terms_Loc")]
        public string TodTermsLoc { get; set; } = null!;
    }
}
