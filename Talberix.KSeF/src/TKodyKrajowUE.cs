using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Talberix.KSeF
{
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable()]
    [XmlType(Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
    public enum TKodyKrajowUE
    {
        
        /// <summary>
        /// AUSTRIA
        /// </summary>
        [HelpInfo("AUSTRIA")]
        AT,

        /// <summary>
        /// BELGIA
        /// </summary>
        [HelpInfo("BELGIA")]
        BE,

        /// <summary>
        /// BUŁGARIA
        /// </summary>
        [HelpInfo("BUŁGARIA")]
        BG,

        /// <summary>
        /// CYPR
        /// </summary>
        [HelpInfo("CYPR")]
        CY,

        /// <summary>
        /// CZECHY
        /// </summary>
        [HelpInfo("CZECHY")]
        CZ,

        /// <summary>
        /// DANIA
        /// </summary>
        [HelpInfo("DANIA")]
        DK,

        /// <summary>
        /// ESTONIA
        /// </summary>
        [HelpInfo("ESTONIA")]
        EE,

        /// <summary>
        /// FINLANDIA
        /// </summary>
        [HelpInfo("FINLANDIA")]
        FI,

        /// <summary>
        /// FRANCJA
        /// </summary>
        [HelpInfo("FRANCJA")]
        FR,

        /// <summary>
        /// NIEMCY
        /// </summary>
        [HelpInfo("NIEMCY")]
        DE,

        /// <summary>
        /// GRECJA
        /// </summary>
        [HelpInfo("GRECJA")]
        EL,

        /// <summary>
        /// CHORWACJA
        /// </summary>
        [HelpInfo("CHORWACJA")]
        HR,

        /// <summary>
        /// WĘGRY
        /// </summary>
        [HelpInfo("WĘGRY")]
        HU,

        /// <summary>
        /// IRLANDIA
        /// </summary>
        [HelpInfo("IRLANDIA")]
        IE,

        /// <summary>
        /// WŁOCHY
        /// </summary>
        [HelpInfo("WŁOCHY")]
        IT,

        /// <summary>
        /// ŁOTWA
        /// </summary>
        [HelpInfo("ŁOTWA")]
        LV,

        /// <summary>
        /// LITWA
        /// </summary>
        [HelpInfo("LITWA")]
        LT,

        /// <summary>
        /// LUKSEMBURG
        /// </summary>
        [HelpInfo("LUKSEMBURG")]
        LU,

        /// <summary>
        /// MALTA
        /// </summary>
        [HelpInfo("MALTA")]
        MT,

        /// <summary>
        /// HOLANDIA
        /// </summary>
        [HelpInfo("HOLANDIA")]
        NL,

        /// <summary>
        /// POLSKA
        /// </summary>
        [HelpInfo("POLSKA")]
        PL,

        /// <summary>
        /// PORTUGALIA
        /// </summary>
        [HelpInfo("PORTUGALIA")]
        PT,

        /// <summary>
        /// RUMUNIA
        /// </summary>
        [HelpInfo("RUMUNIA")]
        RO,

        /// <summary>
        /// SŁOWACJA
        /// </summary>
        [HelpInfo("SŁOWACJA")]
        SK,

        /// <summary>
        /// SŁOWENIA
        /// </summary>
        [HelpInfo("SŁOWENIA")]
        SI,

        /// <summary>
        /// HISZPANIA
        /// </summary>
        [HelpInfo("HISZPANIA")]
        ES,

        /// <summary>
        /// SZWECJA
        /// </summary>
        [HelpInfo("SZWECJA")]
        SE,

        /// <summary>
        /// IRLANDIA PÓŁNOCNA
        /// </summary>
        [HelpInfo("IRLANDIA PÓŁNOCNA")]
        XI,
    }
}
