namespace Talberix.KSeF {
    using System.Xml.Serialization;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class FakturaFAAdnotacjeNoweSrodkiTransportuNowySrodekTransportu {
        
        private string P_22BField;
        
        private string P_22B1Field;
        
        private string P_22B2Field;
        
        private string P_22B3Field;
        
        private string P_22B4Field;
        
        private string P_22BTField;
        
        private string P_22CField;
        
        private string P_22C1Field;
        
        private int P_22DField;
        
        private string P_22D1Field;

        private System.DateTime p_22AField;

        private string p_NrWierszaNSTField;
        
        private string p_22BMKField;
        
        private string p_22BMDField;
        
        private string p_22BKField;
        
        private string p_22BNRField;
        
        private string p_22BRPField;
        
        private TWyborNowySrodekTransportuSzczegoly itemsElementNameField;
        
        /// <remarks/>
        [XmlIgnore()]
        public bool P_22BSpecified {
            get;
            set;
        }
        public string P_22B {
            get {
                return this.P_22BField;
            }
            set {
                this.P_22BField = value;
                this.P_22BSpecified = true;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool P_22B1Specified {
            get;
            set;
        }
        
        public string P_22B1 {
            get {
                return this.P_22B1Field;
            }
            set {
                this.P_22B1Field = value;
                this.P_22B1Specified = true;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool P_22B2Specified {
            get;
            set;
        }
        
        public string P_22B2 {
            get {
                return this.P_22B2Field;
            }
            set {
                this.P_22B2Field = value;
                this.P_22B2Specified = true;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool P_22B3Specified {
            get;
            set;
        }
        
        public string P_22B3 {
            get {
                return this.P_22B3Field;
            }
            set {
                this.P_22B3Field = value;
                this.P_22B3Specified = true;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool P_22B4Specified {
            get;
            set;
        }
        
        public string P_22B4 {
            get {
                return this.P_22B4Field;
            }
            set {
                this.P_22B4Field = value;
                this.P_22B4Specified = true;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool P_22BTSpecified {
            get;
            set;
        }
        
        public string P_22BT {
            get {
                return this.P_22BTField;
            }
            set {
                this.P_22BTField = value;
                this.P_22BTSpecified = true;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool P_22CSpecified {
            get;
            set;
        }
        
        public string P_22C {
            get {
                return this.P_22CField;
            }
            set {
                this.P_22CField = value;
                this.P_22CSpecified = true;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool P_22C1Specified {
            get;
            set;
        }
        
        public string P_22C1 {
            get {
                return this.P_22C1Field;
            }
            set {
                this.P_22C1Field = value;
                this.P_22C1Specified = true;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool P_22DSpecified {
            get;
            set;
        }
        
        public int P_22D {
            get {
                return this.P_22DField;
            }
            set {
                this.P_22DField = value;
                this.P_22DSpecified = true;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool P_22D1Specified {
            get;
            set;
        }

        public string P_22D1 {
            get {
                return this.P_22D1Field;
            }
            set {
                this.P_22D1Field = value;
                this.P_22D1Specified = true;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool P_22ASpecified
        {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime P_22A {
            get {
                return this.p_22AField;
            }
            set {
                this.p_22AField = value;
                this.P_22ASpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string P_NrWierszaNST {
            get {
                return this.p_NrWierszaNSTField;
            }
            set {
                this.p_NrWierszaNSTField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string P_22BMK {
            get {
                return this.p_22BMKField;
            }
            set {
                this.p_22BMKField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string P_22BMD {
            get {
                return this.p_22BMDField;
            }
            set {
                this.p_22BMDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string P_22BK {
            get {
                return this.p_22BKField;
            }
            set {
                this.p_22BKField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string P_22BNR {
            get {
                return this.p_22BNRField;
            }
            set {
                this.p_22BNRField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string P_22BRP {
            get {
                return this.p_22BRPField;
            }
            set {
                this.p_22BRPField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [XmlIgnore()]
        public TWyborNowySrodekTransportuSzczegoly ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }   
}
