using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Talberix.KSeF
{
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable()]
    [XmlType(Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
    public enum TLadunek
    {
        
        /// <summary>
        /// Bańka
        /// </summary>
        [HelpInfo("Bańka")]
        [XmlEnum("1")]
        Item1,

        /// <summary>
        /// Beczka
        /// </summary>
        [HelpInfo("Beczka")]
        [XmlEnum("2")]
        Item2,

        /// <summary>
        /// Butla
        /// </summary>
        [HelpInfo("Butla")]
        [XmlEnum("3")]
        Item3,

        /// <summary>
        /// Karton
        /// </summary>
        [HelpInfo("Karton")]
        [XmlEnum("4")]
        Item4,

        /// <summary>
        /// Kanister
        /// </summary>
        [HelpInfo("Kanister")]
        [XmlEnum("5")]
        Item5,

        /// <summary>
        /// Klatka
        /// </summary>
        [HelpInfo("Klatka")]
        [XmlEnum("6")]
        Item6,

        /// <summary>
        /// Kontener
        /// </summary>
        [HelpInfo("Kontener")]
        [XmlEnum("7")]
        Item7,

        /// <summary>
        /// Kosz/koszyk
        /// </summary>
        [HelpInfo("Kosz/koszyk")]
        [XmlEnum("8")]
        Item8,

        /// <summary>
        /// Łubianka
        /// </summary>
        [HelpInfo("Łubianka")]
        [XmlEnum("9")]
        Item9,

        /// <summary>
        /// Opakowanie zbiorcze
        /// </summary>
        [HelpInfo("Opakowanie zbiorcze")]
        [XmlEnum("10")]
        Item10,

        /// <summary>
        /// Paczka
        /// </summary>
        [HelpInfo("Paczka")]
        [XmlEnum("11")]
        Item11,

        /// <summary>
        /// Pakiet
        /// </summary>
        [HelpInfo("Pakiet")]
        [XmlEnum("12")]
        Item12,

        /// <summary>
        /// Paleta
        /// </summary>
        [HelpInfo("Paleta")]
        [XmlEnum("13")]
        Item13,

        /// <summary>
        /// Pojemnik
        /// </summary>
        [HelpInfo("Pojemnik")]
        [XmlEnum("14")]
        Item14,

        /// <summary>
        /// Pojemnik do ładunków masowych stałych
        /// </summary>
        [HelpInfo("Pojemnik do ładunków masowych stałych")]
        [XmlEnum("15")]
        Item15,

        /// <summary>
        /// Pojemnik do ładunków masowych w postaci płynnej
        /// </summary>
        [HelpInfo("Pojemnik do ładunków masowych w postaci płynnej")]
        [XmlEnum("16")]
        Item16,

        /// <summary>
        /// Pudełko
        /// </summary>
        [HelpInfo("Pudełko")]
        [XmlEnum("17")]
        Item17,

        /// <summary>
        /// Puszka
        /// </summary>
        [HelpInfo("Puszka")]
        [XmlEnum("18")]
        Item18,

        /// <summary>
        /// Skrzynia
        /// </summary>
        [HelpInfo("Skrzynia")]
        [XmlEnum("19")]
        Item19,

        /// <summary>
        /// Worek
        /// </summary>
        [HelpInfo("Worek")]
        [XmlEnum("20")]
        Item20,
    }
}
