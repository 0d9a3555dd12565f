namespace Talberix.KSeF.FA2 {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2023/06/29/12648/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class FakturaPodmiotUpowaznionyDaneKontaktowe {

        private string emailPUField;

        private string telefonPUField;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string EmailPU {
            get {
                return this.emailPUField;
            }
            set {
                this.emailPUField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string TelefonPU {
            get {
                return this.telefonPUField;
            }
            set {
                this.telefonPUField = value;
            }
        }
    }
}
