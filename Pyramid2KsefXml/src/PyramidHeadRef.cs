/*
 * Maps one HEADREF reference entry: qualifier text, reference value and date, with the qualifier
 * also exposed as a HeadRefQualEnum value.
 */
using Pyramid2KsefXml.Enums;
using System.Xml.Serialization;

namespace Pyramid2KsefXml
{
    [XmlRoot("HEADREF")]
    public class PyramidHeadRef
    {
        private HeadRefQualEnum? _headRefQualEnum;

        [XmlElement("Head_Ref_Qual")]
        public string HeadRefQual { get; set; } = null!;

        /// <summary>
        /// Read-only, so the serializer skips it; parsing is case-sensitive, so "ON" gives ON while
        /// "on" or "ZZ" gives null.
        /// </summary>
        public HeadRefQualEnum? HeadRefQualEnum
        {
            get
            {
                if (_headRefQualEnum.HasValue)
                    return _headRefQualEnum;

                if (Enum.TryParse(HeadRefQual, out HeadRefQualEnum harrefqualenum))
                    return harrefqualenum;

                return null;
            }
        }

        [XmlElement("Head_Ref")]
        public string HeadRef { get; set; } = null!;

        [XmlElement("Head_Ref_Date")]
        public string HeadRefDate { get; set; } = null!;

        public override string ToString()
        {
            // Uses the raw qualifier text, so qualifiers that do not parse still appear.
            return $"HeadRefQual: {HeadRefQual}, HeadRef: {HeadRef}, HeadRefDate: {HeadRefDate}";
        }
    }
}
