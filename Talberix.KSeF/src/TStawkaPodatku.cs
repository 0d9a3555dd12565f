using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Talberix.KSeF
{
    /// <summary>
    /// Stawka podatku; wartości FA(3) oraz dodatkowo "0" i "np" ze schematu FA(2)
    /// </summary>
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable()]
    [XmlType(Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
    public enum TStawkaPodatku
    {
        [XmlEnum("23")]
        Item23,

        [XmlEnum("22")]
        Item22,

        [XmlEnum("8")]
        Item8,

        [XmlEnum("7")]
        Item7,

        [XmlEnum("5")]
        Item5,

        [XmlEnum("4")]
        Item4,

        [XmlEnum("3")]
        Item3,

        [HelpInfo("0% w przypadku sprzedaży towarów i świadczenia usług na terytorium kraju")]
        [XmlEnum("0 KR")]
        Item0_KR,

        [HelpInfo("0% w przypadku wewnątrzwspólnotowej dostawy towarów")]
        [XmlEnum("0 WDT")]
        Item0_WDT,

        [HelpInfo("0% w przypadku eksportu towarów")]
        [XmlEnum("0 EX")]
        Item0_EX,

        [HelpInfo("Zwolnione od podatku")]
        zw,

        [HelpInfo("Odwrotne obciążenie")]
        oo,

        [HelpInfo("Niepodlegające opodatkowaniu - dostawy towarów oraz świadczenia usług poza terytorium kraju")]
        [XmlEnum("np I")]
        np_I,

        [HelpInfo("Niepodlegające opodatkowaniu - świadczenie usług, o których mowa w art. 100 ust. 1 pkt 4 ustawy")]
        [XmlEnum("np II")]
        np_II,

        [HelpInfo("0% (FA(2))")]
        [XmlEnum("0")]
        Item0,

        [HelpInfo("Niepodlegające opodatkowaniu (FA(2))")]
        [XmlEnum("np")]
        NP,

        [XmlIgnore]
        Item0KR = Item0_KR,

        [XmlIgnore]
        Item0WDT = Item0_WDT,

        [XmlIgnore]
        Item0EX = Item0_EX,

        [XmlIgnore]
        Zw = zw,

        [XmlIgnore]
        OC = oo,

        [XmlIgnore]
        Np = np_I,

        [XmlIgnore]
        NPO = np_I,

        [XmlIgnore]
        Approved = np_II,

        [XmlIgnore]
        NPUE = np_II,
    }
}
