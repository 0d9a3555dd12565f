using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Talberix.KSeF
{
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable()]
    [XmlType(Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
    public enum TRachunekWlasnyBanku
    {
        
        /// <summary>
        /// Rachunek banku lub rachunek spółdzielczej kasy oszczędnościowo-kredytowej służący do dokonywania rozliczeń z tytułu nabywanych przez ten bank lub tę kasę wierzytelności pieniężnych
        /// </summary>
        [HelpInfo("Rachunek banku lub rachunek spółdzielczej kasy oszczędnościowo-kredytowej służący do" +
            " dokonywania rozliczeń z tytułu nabywanych przez ten bank lub tę kasę wierzytelno" +
            "ści pieniężnych")]
        [XmlEnum("1")]
        Item1,

        /// <summary>
        /// Rachunek banku lub rachunek spółdzielczej kasy oszczędnościowo-kredytowej wykorzystywany przez ten bank lub tę kasę do pobrania należności od nabywcy towarów lub usług za dostawę towarów lub świadczenie usług, potwierdzone fakturą, i przekazania jej w całości albo części dostawcy towarów lub usługodawcy
        /// </summary>
        [HelpInfo("Rachunek banku lub rachunek spółdzielczej kasy oszczędnościowo-kredytowej wykorzystyw" +
            "any przez ten bank lub tę kasę do pobrania należności od nabywcy towarów lub usług" +
            " za dostawę towarów lub świadczenie usług, potwierdzone fakturą, i przekazania jej" +
            " w całości albo części dostawcy towarów lub usługodawcy")]
        [XmlEnum("2")]
        Item2,

        /// <summary>
        /// Rachunek banku lub rachunek spółdzielczej kasy oszczędnościowo-kredytowej prowadzony przez ten bank lub tę kasę w ramach gospodarki własnej, niebędący rachunkiem rozliczeniowym
        /// </summary>
        [HelpInfo("Rachunek banku lub rachunek spółdzielczej kasy oszczędnościowo-kredytowej prowadzony" +
            " przez ten bank lub tę kasę w ramach gospodarki własnej, niebędący rachunkiem roz" +
            "liczeniowym")]
        [XmlEnum("3")]
        Item3,
    }
}
