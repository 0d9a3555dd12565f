namespace Talberix.KSeF.FA2 {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2023/06/29/12648/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [HelpInfoAttribute("Dane podatnika. Imię i nazwisko lub nazwa sprzedawcy towarów lub usług")]
    public class FakturaPodmiot1 {

        private TKodyKrajowUE prefiksPodatnikaField;

        private bool prefiksPodatnikaFieldSpecified;

        private string nrEORIField;

        private bool nrEORIFieldSpecified;

        private TPodmiot1 daneIdentyfikacyjneField;

        private TAdres adresField;

        private FakturaPodmiot1AdresKoresp adresKorespField;

        private bool adresKorespFieldSpecified;

        private System.Collections.Generic.List<FakturaPodmiot1DaneKontaktowe> daneKontaktoweField;

        private bool daneKontaktoweFieldSpecified;

        private TStatusInfoPodatnika statusInfoPodatnikaField;

        private bool statusInfoPodatnikaFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NrEORISpecified {
            get {
                return this.nrEORIFieldSpecified;
            }
            set {
                this.nrEORIFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdresKorespSpecified {
            get {
                return this.adresKorespFieldSpecified;
            }
            set {
                this.adresKorespFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DaneKontaktoweSpecified {
            get {
                return this.daneKontaktoweFieldSpecified || (this.daneKontaktoweField != null && this.daneKontaktoweField.Count > 0);
            }
            set {
                this.daneKontaktoweFieldSpecified = value;
            }
        }

        /// <remarks/>
        public FakturaPodmiot1()
        {
            this.prefiksPodatnikaField = TKodyKrajowUE.PL;
        }

        /// <remarks/>
        [HelpInfoAttribute("Kod (prefiks) podatnika VAT UE dla przypadków określonych w art. 97 ust. 10 pkt 2 i 3 ustawy" +
            " oraz w przypadku, o którym mowa w art. 136 ust. 1 pkt 3 ustawy")]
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [HelpInfoAttribute("Numer EORI podatnika (sprzedawcy)")]
        public string NrEORI {
            get {
                return this.nrEORIField;
            }
            set {
                this.nrEORIField = value;
                this.nrEORIFieldSpecified = true;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdresSpecified { get; set; }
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
                this.AdresSpecified = true;
            }
        }
        
        /// <remarks/>
        [HelpInfoAttribute("Adres korespondencyjny podatnika")]
        public FakturaPodmiot1AdresKoresp AdresKoresp {
            get {
                if ((this.adresKorespField == null && !ValidationOptions.SuspendLazyObjectInitialization)) {
                    this.adresKorespField = new FakturaPodmiot1AdresKoresp();
                }
                return this.adresKorespField;
            }
            set {
                this.adresKorespField = value;
                this.adresKorespFieldSpecified = true;
            }
        }
        
        /// <remarks/>
        [HelpInfoAttribute("Dane kontaktowe podatnika")]
        [System.Xml.Serialization.XmlElementAttribute("DaneKontaktowe")]
        public System.Collections.Generic.List<FakturaPodmiot1DaneKontaktowe> DaneKontaktowe {
            get {
                if ((this.daneKontaktoweField == null && !ValidationOptions.SuspendLazyObjectInitialization)) {
                    this.daneKontaktoweField = new System.Collections.Generic.List<FakturaPodmiot1DaneKontaktowe>();
                }
                return this.daneKontaktoweField;
            }
            set {
                this.daneKontaktoweField = value;
                this.daneKontaktoweFieldSpecified = true;
            }
        }
        
        /// <remarks/>
        [HelpInfoAttribute("Status podatnika")]
        public TStatusInfoPodatnika StatusInfoPodatnika {
            get {
                return this.statusInfoPodatnikaField;
            }
            set {
                this.statusInfoPodatnikaField = value;
                this.statusInfoPodatnikaFieldSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatusInfoPodatnikaSpecified {
            get {
                return this.statusInfoPodatnikaFieldSpecified;
            }
            set {
                this.statusInfoPodatnikaFieldSpecified = value;
            }
        }

        /// <summary>
        /// Sprawdza poprawność danych obiektu
        /// </summary>
        /// <param name="errorLogger">Lista błędów wykrytych w obiekcie</param>
        /// <returns>True - jeśli obiekt nie zawiera błędów, false gdy istnieją błędy</returns>
        public bool Validate(System.Collections.Generic.List<string> errorLogger) {
            System.Collections.Generic.List<string> validationObjects = new System.Collections.Generic.List<string>{ "NrEORI" };
            return ValidationHelper.KSeFObjectValidate(this, validationObjects, errorLogger);
        }

        /// <summary>
        /// Sprawdza poprawność danych obiektu
        /// </summary>
        /// <param name="fieldName">Nazwa właściwości którą chcemy walidować</param>
        /// <param name="errorMessage">Wiadomość informujące o błędzie.NULL jeśli nie wykryto błędu</param>
        /// <param name="errorLogger">Referencja do tablicy, do której zapisane zostaną informację o błędach</param>
        /// <returns>True gdy walidacja przebiegła pomyślnie; false gdy obiekt zawiera błędy</returns>
        private bool ValidateField(string fieldName, out string errorMessage, System.Collections.Generic.List<string> errorLogger = null )
        {
            bool ret = true;
            errorMessage = null;

            if (!ValidationHelper.HasValueSet(this, fieldName, ValidationOptions.COMDoNotThrowErrors, errorLogger))
                return true;

            switch(fieldName)
            {
                 case "NrEORI":
                    ret = NrEORI != null && NrEORI.Length >= 1 && NrEORI.Length <= 256;
                    errorMessage = "Długość pola [FakturaPodmiot1].[NrEORI] powinna być z zakresu od 1 do 256 znaków";
                    break;
                 default:
                    ret = true;
                    errorMessage = null;
                    break;
            }

            return ret;
        }
    }
}
