using Talberix.KSeF;

namespace Talberix.KSeF.FA2
{

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://crd.gov.pl/wzor/2023/06/29/12648/")]
    public enum TRodzajFaktury {
        
        /// <remarks/>
        [HelpInfo("Faktura podstawowa")]
        VAT,
        
        /// <remarks/>
        [HelpInfo("Faktura korygująca")]
        KOR,
        
        /// <remarks/>
        [HelpInfo("Faktura dokumentująca otrzymanie zapłaty lub jej części przed dokonaniem czynności oraz faktura wystawiona w związku z art. 106f ust. 4 ustawy")]
        ZAL,
        
        /// <remarks/>
        [HelpInfo("Faktura wystawiona w związku z art. 106f ust. 3 ustawy")]
        ROZ,
        
        /// <remarks/>
        [HelpInfo("Faktura, o której mowa w art. 106e ust. 5 pkt 3 ustawy")]
        UPR,
        
        /// <remarks/>
        [HelpInfo("Faktura korygująca fakturę dokumentującą otrzymanie zapłaty lub jej części przed dokonaniem czynności oraz fakturę wystawioną w związku z art. 106f ust. 4 ustawy")]
        KOR_ZAL,
        
        /// <remarks/>
        [HelpInfo("Faktura korygująca fakturę wystawioną w związku z art. 106f ust. 3 ustawy")]
        KOR_ROZ,
    }
}
