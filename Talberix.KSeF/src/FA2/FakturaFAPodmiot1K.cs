namespace Talberix.KSeF.FA2 {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2023/06/29/12648/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [HelpInfoAttribute("W przypadku korekty danych sprzedawcy należy podać pełne dane sprzedawcy występujące n" +
        "a fakturze korygowanej. Pole nie dotyczy przypadku korekty błędnego NIP występują" +
        "cego na fakturze pierwotnej - wówczas wymagana jest korekta faktury do wartości " +
        "zerowych")]
    public class FakturaFAPodmiot1K {

        private TKodyKrajowUE prefiksPodatnikaField;

        private bool prefiksPodatnikaFieldSpecified;

        private TPodmiot1 daneIdentyfikacyjneField;

        private TAdres adresField;

        /// <remarks/>
        [HelpInfoAttribute("Kod (prefiks) podatnika VAT UE dla przypadków określonych w art. 97 ust. 10 pkt 2 i" +
            " 3 ustawy oraz w przypadku, o którym mowa w art. 136 ust. 1 pkt 3 ustawy")]
        public TKodyKrajowUE PrefiksPodatnika {
            get {
                return this.prefiksPodatnikaField;
            }
            set {
                this.prefiksPodatnikaField = value;
                this.prefiksPodatnikaFieldSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrefiksPodatnikaSpecified {
            get {
                return this.prefiksPodatnikaFieldSpecified;
            }
            set {
                this.prefiksPodatnikaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [HelpInfoAttribute("Dane identyfikujące podatnika")]
        public TPodmiot1 DaneIdentyfikacyjne {
            get {
                if ((this.daneIdentyfikacyjneField == null && !ValidationOptions.SuspendLazyObjectInitialization)) {
                    this.daneIdentyfikacyjneField = new TPodmiot1();
                }
                return this.daneIdentyfikacyjneField;
            }
            set {
                this.daneIdentyfikacyjneField = value;
            }
        }
        
        /// <remarks/>
        [HelpInfoAttribute("Adres podatnika")]
        public TAdres Adres {
            get {
                if ((this.adresField == null && !ValidationOptions.SuspendLazyObjectInitialization)) {
                    this.adresField = new TAdres();
                }
                return this.adresField;
            }
            set {
                this.adresField = value;
            }
        }
    }
}
