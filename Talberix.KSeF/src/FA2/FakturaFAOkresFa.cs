namespace Talberix.KSeF.FA2 {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2023/06/29/12648/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class FakturaFAOkresFa {
        private System.DateTime p_6_OdField;

        private System.DateTime p_6_DoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime P_6_Od {
            get {
                return this.p_6_OdField;
            }
            set {
                this.p_6_OdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime P_6_Do {
            get {
                return this.p_6_DoField;
            }
            set {
                this.p_6_DoField = value;
            }
        }
    }
}
