using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Talberix.KSeF
{
    /// <summary>
    /// Rola podmiotu upoważnionego: "1" - organ egzekucyjny, "2" - komornik sądowy, "3" - przedstawiciel podatkowy
    /// </summary>
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable()]
    [XmlType(Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
    public enum TRolaPodmiotuUpowaznionego
    {
        [XmlEnum("1")]
        Item1,

        [XmlEnum("2")]
        Item2,

        [XmlEnum("3")]
        Item3,
    }
}
