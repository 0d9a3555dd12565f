using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Talberix.KSeF
{
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable()]
    [XmlType(Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
    public enum TRodzajTransportu
    {
        
        /// <summary>
        /// Transport morski
        /// </summary>
        [HelpInfo("Transport morski")]
        [XmlEnum("1")]
        Item1,

        /// <summary>
        /// Transport kolejowy
        /// </summary>
        [HelpInfo("Transport kolejowy")]
        [XmlEnum("2")]
        Item2,

        /// <summary>
        /// Transport drogowy
        /// </summary>
        [HelpInfo("Transport drogowy")]
        [XmlEnum("3")]
        Item3,

        /// <summary>
        /// Transport lotniczy
        /// </summary>
        [HelpInfo("Transport lotniczy")]
        [XmlEnum("4")]
        Item4,

        /// <summary>
        /// Przesyłka pocztowa
        /// </summary>
        [HelpInfo("Przesyłka pocztowa")]
        [XmlEnum("5")]
        Item5,

        /// <summary>
        /// Stałe instalacje przesyłowe
        /// </summary>
        [HelpInfo("Stałe instalacje przesyłowe")]
        [XmlEnum("7")]
        Item7,

        /// <summary>
        /// Żegluga śródlądowa
        /// </summary>
        [HelpInfo("Żegluga śródlądowa")]
        [XmlEnum("8")]
        Item8,
    }
}
