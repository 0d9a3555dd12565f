namespace Talberix.KSeF.FA2 {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2023/06/29/12648/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [HelpInfoAttribute("Numery faktur zaliczkowych lub ich numery KSeF, jeśli zostały wystawione z użyciem KSeF" +
        "")]
    public class FakturaFAFakturaZaliczkowa {

        private object itemsField;

        private ItemsChoiceType7 itemsElementNameField;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NrFaZaliczkowej", typeof(string), DataType="token")]
        [System.Xml.Serialization.XmlElementAttribute("NrKSeFFaZaliczkowej", typeof(string), DataType="token")]
        [System.Xml.Serialization.XmlElementAttribute("NrKSeFZN", typeof(sbyte))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType7 ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }
}
