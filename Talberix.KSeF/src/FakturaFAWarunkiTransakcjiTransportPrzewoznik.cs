namespace Talberix.KSeF {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
    public class FakturaFAWarunkiTransakcjiTransportPrzewoznik {
        
        private TPodmiot2 daneIdentyfikacyjneField;
        
        private TAdres adresPrzewoznikaField;
        
        public bool Validate(System.Collections.Generic.List<string> errorLogger) {
            System.Collections.Generic.List<string> fieldNamesToValidate = new System.Collections.Generic.List<string>() {
                "DaneIdentyfikacyjne"};
            return Talberix.KSeF.ValidationHelper.KSeFObjectValidate(this, fieldNamesToValidate, errorLogger);
        }
        
        private bool ValidateField(string fieldName, out string errorMessage, System.Collections.Generic.List<string> errorLogger = null) {
            errorMessage = null;
            if (!Talberix.KSeF.ValidationHelper.HasValueSet(this, fieldName, Talberix.KSeF.ValidationOptions.COMDoNotThrowErrors, errorLogger)) {
                return true;
            }
            bool returnValue = true;
            errorMessage = null;
            return returnValue;
        }


        /// <remarks/>
        [Talberix.KSeF.HelpInfo("Dane identyfikacyjne przewoźnika")]
        public TPodmiot2 DaneIdentyfikacyjne {
            get {
                if ((this.daneIdentyfikacyjneField == null && !ValidationOptions.SuspendLazyObjectInitialization)) {
                    this.daneIdentyfikacyjneField = new TPodmiot2();
                }
                return this.daneIdentyfikacyjneField;
            }
            set {
                this.daneIdentyfikacyjneField = value;
            }
        }

        /// <remarks/>
        [Talberix.KSeF.HelpInfo("Adres przewoźnika")]
        public TAdres AdresPrzewoznika {
            get {
                if ((this.adresPrzewoznikaField == null && !ValidationOptions.SuspendLazyObjectInitialization)) {
                    this.adresPrzewoznikaField = new TAdres();
                }
                return this.adresPrzewoznikaField;
            }
            set {
                this.adresPrzewoznikaField = value;
            }
        }
    }


}
