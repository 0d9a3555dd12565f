namespace Talberix.KSeF {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TAdres {
        
        private TKodKraju kodKrajuField;
        
        private string adresL1Field;
        
        private string adresL2Field;
        
        private string gLNField;
		
		[XmlIgnore()]
		public bool KodKrajuSpecified { get; set; }

		/// <remarks/>
		[HelpInfo("Słownik kodów krajów")]
		public TKodKraju KodKraju {
            get {
                return this.kodKrajuField;
            }
            set {
                this.kodKrajuField = value;
				KodKrajuSpecified = true;
			}
        }

		public String KodKrajuStr()
		{
			return this.kodKrajuField.ToString();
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
