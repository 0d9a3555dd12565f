using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Talberix.KSeF
{
    /// <summary>
    /// Pole wyboru "1" - tak, "2" - nie
    /// </summary>
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable()]
    [XmlType(Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
    public enum TWybor1_2
    {
        [HelpInfo("Tak")]
        [XmlEnum("1")]
        Item1,

        [HelpInfo("Nie")]
        [XmlEnum("2")]
        Item2,

        [XmlIgnore]
        Wybor1 = Item1,

        [XmlIgnore]
        Wybor2 = Item2,

        [XmlIgnore]
        TWybor1_2P1 = Item1,

        [XmlIgnore]
        TWybor1_2P2 = Item2,
    }
}
