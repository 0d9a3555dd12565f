using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Talberix.KSeF
{
    /// <summary>
    /// Pole wyboru z jedną dopuszczalną wartością "1" (Wybor1, TWybor1P1 i Item1 to ta sama wartość)
    /// </summary>
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable()]
    [XmlType(Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
    public enum TWybor1
    {
        [XmlEnum("1")]
        Item1,

        [XmlIgnore]
        Wybor1 = Item1,

        [XmlIgnore]
        TWybor1P1 = Item1,
    }
}
