namespace Talberix.KSeF.FA2 {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2023/06/29/12648/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class FakturaFAPlatnoscZaplataCzesciowa {

        private decimal kwotaZaplatyCzesciowejField;

        private System.DateTime dataZaplatyCzesciowejField;
        /// <remarks/>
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
    }
}
