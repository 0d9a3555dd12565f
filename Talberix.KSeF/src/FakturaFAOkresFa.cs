namespace Talberix.KSeF {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
    public partial class FakturaFAOkresFa {
        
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
