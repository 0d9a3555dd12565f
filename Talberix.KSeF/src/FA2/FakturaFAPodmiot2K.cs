using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Talberix.KSeF.Attributes;
using Talberix.KSeF.Extensions;


namespace Talberix.KSeF.FA2 {
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://crd.gov.pl/wzor/2023/06/29/12648/")]
    [HelpInfoAttribute("W przypadku korekty danych nabywcy występującego jako Podmiot2 lub dodatkowego nabywcy występującego jako Podmiot3 należy podać pełne dane tego podmiotu występujące na fakturze korygowanej. Korekcie nie podlegają błędne numery identyfikujące nabywcę oraz dodatkowego nabywcę. W przypadku korygowania pozostałych danych nabywcy lub dodatkowego nabywcy wskazany numer identyfikacyjny ma być tożsamy z numerem w części Podmiot2 względnie Podmiot3 faktury korygującej")]
    public class FakturaFAPodmiot2K {
        private TPodmiot2 daneIdentyfikacyjneField;
        private TAdres adresField;
        private bool adresFieldSpecified;
        private string iDNabywcyField;
        private bool iDNabywcyFieldSpecified;

        [XmlIgnore]
        public bool AdresSpecified {
            get {
                return this.adresFieldSpecified;
            }
            set {
                this.adresFieldSpecified = value;
            }
        }

        [XmlIgnore]
        public bool IDNabywcySpecified {
            get {
                return this.iDNabywcyFieldSpecified;
            }
            set {
                this.iDNabywcyFieldSpecified = value;
            }
        }

        [HelpInfoAttribute("Dane identyfikujące nabywcę")]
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

        [HelpInfoAttribute("Adres nabywcy. Pola opcjonalne dla przypadków określonych w art. 106e ust. 5 pkt 3 ustawy")]
        public TAdres Adres {
            get {
                if ((this.adresField == null && !ValidationOptions.SuspendLazyObjectInitialization)) {
                    this.adresField = new TAdres();
                }
                return this.adresField;
            }
            set {
                this.adresField = value;
                this.adresFieldSpecified = true;
            }
        }

        [HelpInfoAttribute("Unikalny klucz powiązania danych nabywcy na fakturach korygujących, w przypadku gdy dane nabywcy na fakturze korygującej zmieniły się w stosunku do danych na fakturze korygowanej")]
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string IDNabywcy {
            get {
                return this.iDNabywcyField;
            }
            set {
                this.iDNabywcyField = value;
                this.iDNabywcyFieldSpecified = true;
            }
        }

        public bool Validate(List<string> errorLogger) {
            List<string> supportedMembers = new List<string>() {"DaneIdentyfikacyjne","IDNabywcy"};
            return this.KSeFObjectValidate(supportedMembers, errorLogger);
        }
        private bool ValidateField(string fieldName, out string errorMessage, List<string> errorLogger = null) {
            bool isValid = true;
            errorMessage = null;

            if (!this.HasValueSet(fieldName, ValidationOptions.COMDoNotThrowErrors, errorLogger: errorLogger)) {
                return true;
            }

            switch (fieldName) {
                case nameof(IDNabywcy):
                    isValid = (this.IDNabywcy != null) && (this.IDNabywcy.Length >= 1) && (this.IDNabywcy.Length <= 32);
                    errorMessage = "Długość pola [FakturaFAPodmiot2K].[IDNabywcy] powinna być z zakresu od 1 do 32 znaków";
                    break;
                default:
                    isValid = true;
                    errorMessage = null;
                    break;
            }

            return isValid;
        }
        
    }
}
