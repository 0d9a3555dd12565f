namespace Talberix.KSeF.FA2
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2023/06/29/12648/")]
    [HelpInfoAttribute("Dane podmiotu/-ów trzeciego/-ich (innego/-ych niż sprzedawca i nabywca wymieniony w części P" +
        "odmiot2), związanego/-ych z fakturą")]
    public class FakturaPodmiot3
    {

        private string iDNabywcyField;

        private bool iDNabywcyFieldSpecified;

        private string nrEORIField;

        private bool nrEORIFieldSpecified;

        private TPodmiot3 daneIdentyfikacyjneField;

        private TAdres adresField;

        private TAdres adresKorespField;

        private bool adresKorespFieldSpecified;

        private System.Collections.Generic.List<FakturaPodmiot3DaneKontaktowe> daneKontaktoweField;

        private bool daneKontaktoweFieldSpecified;

        private System.Collections.Generic.List<object> itemsField;

        private decimal udzialField;

        private bool udzialFieldSpecified;

        private string nrKlientaField;

        private bool nrKlientaFieldSpecified;

        public FakturaPodmiot3()
        {
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDNabywcySpecified
        {
            get
            {
                return this.iDNabywcyFieldSpecified;
            }
            set
            {
                this.iDNabywcyFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NrEORISpecified
        {
            get
            {
                return this.nrEORIFieldSpecified;
            }
            set
            {
                this.nrEORIFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdresKorespSpecified
        {
            get
            {
                return this.adresKorespFieldSpecified;
            }
            set
            {
                this.adresKorespFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DaneKontaktoweSpecified
        {
            get
            {
                return this.daneKontaktoweFieldSpecified || (this.daneKontaktoweField != null && this.daneKontaktoweField.Count > 0);
            }
            set
            {
                this.daneKontaktoweFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NrKlientaSpecified
        {
            get
            {
                return this.nrKlientaFieldSpecified;
            }
            set
            {
                this.nrKlientaFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [HelpInfoAttribute("Unikalny klucz powiązania danych nabywcy na fakturach korygujących, w przypadku gdy d" +
            "ane nabywcy na fakturze korygującej zmieniły się w stosunku do danych na faktu" +
            "rze korygowanej")]
        public string IDNabywcy
        {
            get
            {
                return this.iDNabywcyField;
            }
            set
            {
                this.iDNabywcyField = value;
                this.IDNabywcySpecified = true;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [HelpInfoAttribute("Numer EORI podmiotu trzeciego")]
        public string NrEORI
        {
            get
            {
                return this.nrEORIField;
            }
            set
            {
                this.nrEORIField = value;
                this.NrEORISpecified = true;
            }
        }

        [HelpInfoAttribute("Dane identyfikujące podmiot trzeci")]
        public TPodmiot3 DaneIdentyfikacyjne
        {
            get
            {
                if ((this.daneIdentyfikacyjneField == null && !ValidationOptions.SuspendLazyObjectInitialization))
                {
                    this.daneIdentyfikacyjneField = new TPodmiot3();
                }
                return this.daneIdentyfikacyjneField;
            }
            set
            {
                this.daneIdentyfikacyjneField = value;
            }
        }

        [HelpInfoAttribute("Adres podmiotu trzeciego")]
        public TAdres Adres
        {
            get
            {
                if ((this.adresField == null && !ValidationOptions.SuspendLazyObjectInitialization))
                {
                    this.adresField = new TAdres();
                }
                return this.adresField;
            }
            set
            {
                this.adresField = value;
            }
        }

        [HelpInfoAttribute("Adres korespondencyjny podmiotu trzeciego")]
        public TAdres AdresKoresp
        {
            get
            {
                if ((this.adresKorespField == null && !ValidationOptions.SuspendLazyObjectInitialization))
                {
                    this.adresKorespField = new TAdres();
                }
                return this.adresKorespField;
            }
            set
            {
                this.adresKorespField = value;
                this.AdresKorespSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("DaneKontaktowe")]
        [HelpInfoAttribute("Dane kontaktowe podmiotu trzeciego")]
        public System.Collections.Generic.List<FakturaPodmiot3DaneKontaktowe> DaneKontaktowe
        {
            get
            {
                if ((this.daneKontaktoweField == null && !ValidationOptions.SuspendLazyObjectInitialization))
                {
                    this.daneKontaktoweField = new System.Collections.Generic.List<FakturaPodmiot3DaneKontaktowe>();
                }
                return this.daneKontaktoweField;
            }
            set
            {
                this.daneKontaktoweField = value;
                this.DaneKontaktoweSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("RolaInna", typeof(sbyte))]
        [System.Xml.Serialization.XmlElementAttribute("OpisRoli", typeof(string), DataType="token")]
        [System.Xml.Serialization.XmlElementAttribute("Rola", typeof(TRolaPodmiotu3))]
        public System.Collections.Generic.List<object> Items
        {
            get
            {
                if ((this.itemsField == null && !ValidationOptions.SuspendLazyObjectInitialization))
                {
                    this.itemsField = new System.Collections.Generic.List<object>();
                }
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }

        [HelpInfoAttribute("Udział - procentowy udział dodatkowego nabywcy. Różnica pomiędzy wartością 100% a s" +
            "umą udziałów dodatkowych nabywców jest udziałem nabywcy wymienionego w części P" +
            "odmiot2. W przypadku niewypełnienia pola przyjmuje się, że udziały występujących" +
            " na fakturze nabywców są równe")]
        public decimal Udzial
        {
            get
            {
                return this.udzialField;
            }
            set
            {
                this.udzialField = value;
                this.UdzialSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UdzialSpecified
        {
            get
            {
                return this.udzialFieldSpecified;
            }
            set
            {
                this.udzialFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [HelpInfoAttribute("Numer klienta dla przypadków, w których podmiot wymieniony jako podmiot trzeci posłu" +
            "guje się nim w umowie lub zamówieniu")]
        public string NrKlienta
        {
            get
            {
                return this.nrKlientaField;
            }
            set
            {
                this.nrKlientaField = value;
                this.NrKlientaSpecified = true;
            }
        }

        public bool Validate(System.Collections.Generic.List<string> errorLogger)
        {
            var fields = new System.Collections.Generic.List<string> { "IDNabywcy", "NrEORI", "DaneIdentyfikacyjne", "Udzial", "NrKlienta" };
            return ValidationHelper.KSeFObjectValidate(this, fields, errorLogger);
        }

        private bool ValidateField(string fieldName, out string errorMessage, System.Collections.Generic.List<string> errorLogger = null)
        {
            var validationResult = true;
            errorMessage = null;

            if (!ValidationHelper.HasValueSet(this, fieldName, ValidationOptions.COMDoNotThrowErrors, errorLogger))
            {
                return true;
            }

            switch (fieldName)
            {
                case "IDNabywcy":
                    validationResult = (IDNabywcy?.Length >= 1 && IDNabywcy?.Length <= 32);
                    errorMessage = $"Długość pola [FakturaPodmiot3].[IDNabywcy] powinna być z zakresu od 1 do 32 znaków";
                    break;
                case "NrEORI":
                    validationResult = (NrEORI?.Length >= 1 && NrEORI?.Length <= 256);
                    errorMessage = $"Długość pola [FakturaPodmiot3].[NrEORI] powinna być z zakresu od 1 do 256 znaków";
                    break;
                case "Udzial":
                    validationResult = (Udzial >= 0 && Udzial <= 100);
                    errorMessage = $"Wartość pola [FakturaPodmiot3].[Udzial] powinna być z zakresu od 0 do 100";
                    break;
                case "NrKlienta":
                    validationResult = (NrKlienta?.Length >= 1 && NrKlienta?.Length <= 256);
                    errorMessage = $"Długość pola [FakturaPodmiot3].[NrKlienta] powinna być z zakresu od 1 do 256 znaków";
                    break;
                default:
                    validationResult = true;
                    errorMessage = null;
                    break;
            }

            return validationResult;
        }
    }
}
