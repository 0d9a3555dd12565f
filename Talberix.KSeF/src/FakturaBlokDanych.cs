namespace Talberix.KSeF {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
    public partial class FakturaBlokDanych {
        
        private string zNaglowekField;
        
        private System.Collections.Generic.List<FakturaBlokDanychMetaDane> metaDaneField;
        
        private System.Collections.Generic.List<string> tekstField;
        
        private System.Collections.Generic.List<FakturaBlokDanychTabela> tabelaField;

        private bool tekstFieldSpecified;

        public FakturaBlokDanych()
        {
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [HelpInfo("Nagłówek bloku danych")]
        public string ZNaglowek {
            get {
                return this.zNaglowekField;
            }
            set {
                this.zNaglowekField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MetaDane")]
        [HelpInfo("Dane opisowe")]
        public System.Collections.Generic.List<FakturaBlokDanychMetaDane> MetaDane {
            get {
                return this.metaDaneField;
            }
            set {
                this.metaDaneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Akapit", DataType="token", IsNullable=false)]
        [HelpInfo("Część tekstowa bloku danych")]
        public System.Collections.Generic.List<string> Tekst {
            get {
                return this.tekstField;
            }
            set {
                this.tekstField = value;
                this.tekstFieldSpecified = (value?.Count > 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TekstSpecified {
            get {
                return this.tekstFieldSpecified;
            }
            set {
                this.tekstFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tabela")]
        public System.Collections.Generic.List<FakturaBlokDanychTabela> Tabela {
            get {
                return this.tabelaField;
            }
            set {
                this.tabelaField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
    [HelpInfo("Dane opisowe")]
    public partial class FakturaBlokDanychMetaDane {
        private string zKluczField;
        private string zWartoscField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [HelpInfo("Klucz")]
        public string ZKlucz {
            get {
                return this.zKluczField;
            }
            set {
                this.zKluczField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [HelpInfo("Wartość")]
        public string ZWartosc {
            get {
                return this.zWartoscField;
            }
            set {
                this.zWartoscField = value;
            }
        }
    }
}
