namespace Talberix.KSeF {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
    public partial class FakturaFAPlatnoscZaplataCzesciowa {
        
        private decimal kwotaZaplatyCzesciowejField;
        
        private System.DateTime dataZaplatyCzesciowejField;

        private TFormaPlatnosci FormaPlatnosciField;

        private TWybor1 PlatnoscInnaField;

        private string OpisPlatnosciField;

        /// <remarks/>
        [HelpInfo("Kwota zapłaty częściowej")]
        public decimal KwotaZaplatyCzesciowej {
            get {
                return this.kwotaZaplatyCzesciowejField;
            }
            set {
                this.kwotaZaplatyCzesciowejField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DataZaplatyCzesciowej {
            get {
                return this.dataZaplatyCzesciowejField;
            }
            set {
                this.dataZaplatyCzesciowejField = value;
            }
        }

        public FakturaFAPlatnoscZaplataCzesciowa()
        {
        }

        [XmlIgnore]
        public bool FormaPlatnosciSpecified { get; set; }
        /// <remarks/>
        public TFormaPlatnosci FormaPlatnosci
        {
            get { return this.FormaPlatnosciField; }
            set { this.FormaPlatnosciField = value; this.FormaPlatnosciSpecified = true; }
        }

        [XmlIgnore]
        public bool PlatnoscInnaSpecified { get; set; }
        public TWybor1 PlatnoscInna
        {
            get { return this.PlatnoscInnaField; }
            set { this.PlatnoscInnaField = value; this.PlatnoscInnaSpecified=true; }
        }

        [XmlIgnore]
        public bool OpisPlatnosciSpecified { get; set; }
        public string OpisPlatnosci
        {
            get { return this.OpisPlatnosciField; }
            set { this.OpisPlatnosciField = value; this.OpisPlatnosciSpecified = true; }
        }

    }
}
