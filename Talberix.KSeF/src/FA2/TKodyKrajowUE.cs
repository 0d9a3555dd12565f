using Talberix.KSeF;

namespace Talberix.KSeF.FA2
{

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://crd.gov.pl/wzor/2023/06/29/12648/")]
    public enum TKodyKrajowUE {
        
        /// <remarks/>
        [HelpInfo("AUSTRIA")]
        AT,
        
        /// <remarks/>
        [HelpInfo("BELGIA")]
        BE,
        
        /// <remarks/>
        [HelpInfo("BUŁGARIA")]
        BG,
        
        /// <remarks/>
        [HelpInfo("CYPR")]
        CY,
        
        /// <remarks/>
        [HelpInfo("CZECHY")]
        CZ,
        
        /// <remarks/>
        [HelpInfo("DANIA")]
        DK,
        
        /// <remarks/>
        [HelpInfo("ESTONIA")]
        EE,
        
        /// <remarks/>
        [HelpInfo("FINLANDIA")]
        FI,
        
        /// <remarks/>
        [HelpInfo("FRANCJA")]
        FR,
        
        /// <remarks/>
        [HelpInfo("NIEMCY")]
        DE,
        
        /// <remarks/>
        [HelpInfo("GRECJA")]
        EL,
        
        /// <remarks/>
        [HelpInfo("CHORWACJA")]
        HR,
        
        /// <remarks/>
        [HelpInfo("WĘGRY")]
        HU,
        
        /// <remarks/>
        [HelpInfo("IRLANDIA")]
        IE,
        
        /// <remarks/>
        [HelpInfo("WŁOCHY")]
        IT,
        
        /// <remarks/>
        [HelpInfo("ŁOTWA")]
        LV,
        
        /// <remarks/>
        [HelpInfo("LITWA")]
        LT,
        
        /// <remarks/>
        [HelpInfo("LUKSEMBURG")]
        LU,
        
        /// <remarks/>
        [HelpInfo("MALTA")]
        MT,
        
        /// <remarks/>
        [HelpInfo("HOLANDIA")]
        NL,
        
        /// <remarks/>
        [HelpInfo("POLSKA")]
        PL,
        
        /// <remarks/>
        [HelpInfo("PORTUGALIA")]
        PT,
        
        /// <remarks/>
        [HelpInfo("RUMUNIA")]
        RO,
        
        /// <remarks/>
        [HelpInfo("SŁOWACJA")]
        SK,
        
        /// <remarks/>
        [HelpInfo("SŁOWENIA")]
        SI,
        
        /// <remarks/>
        [HelpInfo("HISZPANIA")]
        ES,
        
        /// <remarks/>
        [HelpInfo("SZWECJA")]
        SE,
        
        /// <remarks/>
        [HelpInfo("IRLANDIA PÓŁNOCNA")]
        XI,
    }
}
