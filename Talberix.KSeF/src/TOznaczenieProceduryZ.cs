using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Talberix.KSeF
{
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable()]
    [XmlType(Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
    public enum TOznaczenieProceduryZ
    {
        
        /// <summary>
        /// Oznaczenie dotyczące procedury, o której mowa w § 10 ust. 4 pkt 2a rozporządzenia w sprawie szczegółowego zakresu danych zawartych w deklaracjach podatkowych i w ewidencji w zakresie podatku od towarów i usług
        /// </summary>
        [HelpInfo("Oznaczenie dotyczące procedury, o której mowa w § 10 ust. 4 pkt 2a rozporządzenia w " +
            "sprawie szczegółowego zakresu danych zawartych w deklaracjach podatkowych i w ewi" +
            "dencji w zakresie podatku od towarów i usług")]
        WSTO_EE,

        /// <summary>
        /// Oznaczenie dotyczące procedury, o której mowa w § 10 ust. 4 pkt 2b rozporządzenia w sprawie szczegółowego zakresu danych zawartych w deklaracjach podatkowych i w ewidencji w zakresie podatku od towarów i usług
        /// </summary>
        [HelpInfo("Oznaczenie dotyczące procedury, o której mowa w § 10 ust. 4 pkt 2b rozporządzenia w " +
            "sprawie szczegółowego zakresu danych zawartych w deklaracjach podatkowych i w ewi" +
            "dencji w zakresie podatku od towarów i usług")]
        IED,

        /// <summary>
        /// Oznaczenie dotyczące procedury, o której mowa w § 10 ust. 4 pkt 5 rozporządzenia w sprawie szczegółowego zakresu danych zawartych w deklaracjach podatkowych i w ewidencji w zakresie podatku od towarów i usług
        /// </summary>
        [HelpInfo("Oznaczenie dotyczące procedury, o której mowa w § 10 ust. 4 pkt 5 rozporządzenia w " +
            "sprawie szczegółowego zakresu danych zawartych w deklaracjach podatkowych i w ewi" +
            "dencji w zakresie podatku od towarów i usług")]
        TT_D,

        /// <summary>
        /// Oznaczenie dotyczące procedury, o której mowa w § 10 ust. 4 pkt 10 rozporządzenia w sprawie szczegółowego zakresu danych zawartych w deklaracjach podatkowych i w ewidencji w zakresie podatku od towarów i usług
        /// </summary>
        [HelpInfo("Oznaczenie dotyczące procedury, o której mowa w § 10 ust. 4 pkt 10 rozporządzenia w" +
            " sprawie szczegółowego zakresu danych zawartych w deklaracjach podatkowych i w e" +
            "widencji w zakresie podatku od towarów i usług")]
        B_SPV,

        /// <summary>
        /// Oznaczenie dotyczące procedury, o której mowa w § 10 ust. 4 pkt 11 rozporządzenia w sprawie szczegółowego zakresu danych zawartych w deklaracjach podatkowych i w ewidencji w zakresie podatku od towarów i usług
        /// </summary>
        [HelpInfo("Oznaczenie dotyczące procedury, o której mowa w § 10 ust. 4 pkt 11 rozporządzenia w" +
            " sprawie szczegółowego zakresu danych zawartych w deklaracjach podatkowych i w e" +
            "widencji w zakresie podatku od towarów i usług")]
        B_SPV_DOSTAWA,

        /// <summary>
        /// Oznaczenie dotyczące procedury, o której mowa w § 10 ust. 4 pkt 12 rozporządzenia w sprawie szczegółowego zakresu danych zawartych w deklaracjach podatkowych i w ewidencji w zakresie podatku od towarów i usług
        /// </summary>
        [HelpInfo("Oznaczenie dotyczące procedury, o której mowa w § 10 ust. 4 pkt 12 rozporządzenia w" +
            " sprawie szczegółowego zakresu danych zawartych w deklaracjach podatkowych i w e" +
            "widencji w zakresie podatku od towarów i usług")]
        B_MPV_PROWIZJA,
    }
}
