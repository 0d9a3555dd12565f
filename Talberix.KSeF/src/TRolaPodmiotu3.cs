using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Talberix.KSeF
{
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable()]
    [XmlType(Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
    public enum TRolaPodmiotu3
    {
        
        /// <summary>
        /// Faktor - w przypadku gdy na fakturze występują dane faktora
        /// </summary>
        [HelpInfo("Faktor - w przypadku gdy na fakturze występują dane faktora")]
        [XmlEnum("1")]
        Item1,

        /// <summary>
        /// Odbiorca - w przypadku gdy na fakturze występują dane jednostek wewnętrznych, oddziałów, wyodrębnionych w ramach nabywcy, które same nie stanowią nabywcy w rozumieniu ustawy
        /// </summary>
        [HelpInfo("Odbiorca - w przypadku gdy na fakturze występują dane jednostek wewnętrznych, oddzi" +
            "ałów, wyodrębnionych w ramach nabywcy, które same nie stanowią nabywcy w rozumien" +
            "iu ustawy")]
        [XmlEnum("2")]
        Item2,

        /// <summary>
        /// Podmiot pierwotny - w przypadku gdy na fakturze występują dane podmiotu będącego w stosunku do podatnika podmiotem przejętym lub przekształconym, który dokonywał dostawy lub świadczył usługę. Z wyłączeniem przypadków, o których mowa w art. 106j ust.2 pkt 3 ustawy, gdy dane te wykazywane są w części Podmiot1K
        /// </summary>
        [HelpInfo("Podmiot pierwotny - w przypadku gdy na fakturze występują dane podmiotu będącego w" +
            " stosunku do podatnika podmiotem przejętym lub przekształconym, który dokonywał " +
            "dostawy lub świadczył usługę. Z wyłączeniem przypadków, o których mowa w art. 106" +
            "j ust.2 pkt 3 ustawy, gdy dane te wykazywane są w części Podmiot1K")]
        [XmlEnum("3")]
        Item3,

        /// <summary>
        /// Dodatkowy nabywca - w przypadku gdy na fakturze występują dane kolejnych (innych niż wymieniony w części Podmiot2) nabywców
        /// </summary>
        [HelpInfo("Dodatkowy nabywca - w przypadku gdy na fakturze występują dane kolejnych (innych niż" +
            " wymieniony w części Podmiot2) nabywców")]
        [XmlEnum("4")]
        Item4,

        /// <summary>
        /// Wystawca faktury - w przypadku gdy na fakturze występują dane podmiotu wystawiającego fakturę w imieniu podatnika. Nie dotyczy przypadku, gdy wystawcą faktury jest nabywca
        /// </summary>
        [HelpInfo("Wystawca faktury - w przypadku gdy na fakturze występują dane podmiotu wystawiającego" +
            " fakturę w imieniu podatnika. Nie dotyczy przypadku, gdy wystawcą faktury jest na" +
            "bywca")]
        [XmlEnum("5")]
        Item5,

        /// <summary>
        /// Dokonujący płatności - w przypadku gdy na fakturze występują dane podmiotu regulującego zobowiązanie w miejsce nabywcy
        /// </summary>
        [HelpInfo("Dokonujący płatności - w przypadku gdy na fakturze występują dane podmiotu regulujące" +
            "go zobowiązanie w miejsce nabywcy")]
        [XmlEnum("6")]
        Item6,

        /// <summary>
        /// Jednostka samorządu terytorialnego - wystawca
        /// </summary>
        [HelpInfo("Jednostka samorządu terytorialnego - wystawca")]
        [XmlEnum("7")]
        Item7,

        /// <summary>
        /// Jednostka samorządu terytorialnego - odbiorca
        /// </summary>
        [HelpInfo("Jednostka samorządu terytorialnego - odbiorca")]
        [XmlEnum("8")]
        Item8,

        /// <summary>
        /// Członek grupy VAT - wystawca
        /// </summary>
        [HelpInfo("Członek grupy VAT - wystawca")]
        [XmlEnum("9")]
        Item9,

        /// <summary>
        /// Członek grupy VAT - odbiorca
        /// </summary>
        [HelpInfo("Członek grupy VAT - odbiorca")]
        [XmlEnum("10")]
        Item10,

        /// <summary>
        /// Pracownik
        /// </summary>
        [HelpInfo("Pracownik")]
        [XmlEnum("11")]
        Item11,
    }
}
