namespace Talberix.KSeF {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
    public partial class FakturaBlokDanychTabela {
        
        private System.Collections.Generic.List<FakturaBlokDanychTabelaTMetaDane> tMetaDaneField;
        
        private string opisField;

        private System.Collections.Generic.List<FakturaBlokDanychTabelaKol> tNaglowekField;
        
        private System.Collections.Generic.List<TTabelaWiersz> wierszField;
        
        private System.Collections.Generic.List<string> sumaField;
        
        private bool _sumaSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TMetaDane")]
        public System.Collections.Generic.List<FakturaBlokDanychTabelaTMetaDane> TMetaDane {
            get {
                return this.tMetaDaneField;
            }
            set {
                this.tMetaDaneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string Opis {
            get {
                return this.opisField;
            }
            set {
                this.opisField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Kol", IsNullable=false)]
        public System.Collections.Generic.List<FakturaBlokDanychTabelaKol> TNaglowek {
            get {
                return this.tNaglowekField;
            }
            set {
                this.tNaglowekField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Wiersz")]
        public System.Collections.Generic.List<TTabelaWiersz> Wiersz {
            get {
                return this.wierszField;
            }
            set {
                this.wierszField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("SKom", DataType="token", IsNullable=false)]
        public System.Collections.Generic.List<string> Suma {
            get {
                return this.sumaField;
            }
            set {
                this.sumaField = value;
                this._sumaSpecified = (value?.Count > 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SumaSpecified {
            get {
                return this._sumaSpecified;
            }
            set {
                this._sumaSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
    public partial class TTabelaWiersz {
        
        private System.Collections.Generic.List<string> wKomField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("WKom", DataType="token")]
        public System.Collections.Generic.List<string> WKom {
            get {
                return this.wKomField;
            }
            set {
                this.wKomField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
    public partial class FakturaBlokDanychTabelaTMetaDane {
        
        private string tKluczField;
        
        private string tWartoscField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string TKlucz {
            get {
                return this.tKluczField;
            }
            set {
                this.tKluczField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string TWartosc {
            get {
                return this.tWartoscField;
            }
            set {
                this.tWartoscField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
    public partial class FakturaBlokDanychTabelaKol {
        
        private FakturaBlokDanychTabelaKolNKom nKomField;
        
        private FakturaBlokDanychTabelaKolTyp typField;
        
        /// <remarks/>
        public FakturaBlokDanychTabelaKolNKom NKom {
            get {
                return this.nKomField;
            }
            set {
                this.nKomField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public FakturaBlokDanychTabelaKolTyp Typ {
            get {
                return this.typField;
            }
            set {
                this.typField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
    public partial class FakturaBlokDanychTabelaKolNKom {
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType="token")]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
