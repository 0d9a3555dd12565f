namespace Talberix.KSeF.FA2 {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://crd.gov.pl/wzor/2023/06/29/12648/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TAdres {

        private TKodKraju kodKrajuField;

        private bool KodKrajuFieldSpecified;

        private string adresL1Field;

        private string adresL2Field;

        private string gLNField;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KodKrajuSpecified {
            get {
                return this.KodKrajuFieldSpecified;
            }
            set {
                this.KodKrajuFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [HelpInfoAttribute("Słownik kodów krajów")]
        public TKodKraju KodKraju {
            get {
                return this.kodKrajuField;
            }
            set {
                this.kodKrajuField = value;
                this.KodKrajuSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string AdresL1 {
            get {
                return this.adresL1Field;
            }
            set {
                this.adresL1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string AdresL2 {
            get {
                return this.adresL2Field;
            }
            set {
                this.adresL2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string GLN {
            get {
                return this.gLNField;
            }
            set {
                this.gLNField = value;
            }
        }
    }
}
