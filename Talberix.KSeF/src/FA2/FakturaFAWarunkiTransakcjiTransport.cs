using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Talberix.KSeF.FA2
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2023/06/29/12648/")]
    public class FakturaFAWarunkiTransakcjiTransport {
        
        private List<Object> itemsField;

        private FakturaFAWarunkiTransakcjiTransportPrzewoznik przewoznikField;

        private string nrZleceniaTransportuField;

        private bool nrZleceniaTransportuFieldSpecified;

        private List<Object> items1Field;

        private string jednostkaOpakowaniaField;

        private bool jednostkaOpakowaniaFieldSpecified;

        private System.DateTime dataGodzRozpTransportuField;

        private bool dataGodzRozpTransportuFieldSpecified;

        private System.DateTime dataGodzZakTransportuField;

        private bool dataGodzZakTransportuFieldSpecified;

        private TAdres wysylkaZField;

        private bool wysylkaZFieldSpecified;

        private List<TAdres> wysylkaPrzezField;

        private bool wysylkaPrzezFieldSpecified;

        private TAdres wysylkaDoField;

        private bool wysylkaDoFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NrZleceniaTransportuSpecified {
            get {
                return this.nrZleceniaTransportuFieldSpecified;
            }
            set {
                this.nrZleceniaTransportuFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool JednostkaOpakowaniaSpecified {
            get {
                return this.jednostkaOpakowaniaFieldSpecified;
            }
            set {
                this.jednostkaOpakowaniaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WysylkaZSpecified {
            get {
                return this.wysylkaZFieldSpecified;
            }
            set {
                this.wysylkaZFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WysylkaPrzezSpecified {
            get {
                return this.wysylkaPrzezFieldSpecified;
            }
            set {
                this.wysylkaPrzezFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WysylkaDoSpecified {
            get {
                return this.wysylkaDoFieldSpecified;
            }
            set {
                this.wysylkaDoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("OpisInnegoTransportu", typeof(string), DataType="token")]
        [System.Xml.Serialization.XmlElement("RodzajTransportu", typeof(TRodzajTransportu))]
        [System.Xml.Serialization.XmlElement("TransportInny", typeof(sbyte))]
        public List<Object> Items {
            get {
                if (this.itemsField == null && !ValidationOptions.SuspendLazyObjectInitialization)
                {
                    this.itemsField = new List<object>();
                }
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        public FakturaFAWarunkiTransakcjiTransportPrzewoznik Przewoznik {
            get {
                if (this.przewoznikField == null && !ValidationOptions.SuspendLazyObjectInitialization)
                {
                    this.przewoznikField = new FakturaFAWarunkiTransakcjiTransportPrzewoznik();
                }
                return this.przewoznikField;
            }
            set {
                this.przewoznikField = value;
            }
        }
        
        /// <remarks/>
        [HelpInfoAttribute("Numer zlecenia transportu")]
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string NrZleceniaTransportu {
            get {
                return this.nrZleceniaTransportuField;
            }
            set {
                this.nrZleceniaTransportuField = value;
                this.nrZleceniaTransportuFieldSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("LadunekInny", typeof(sbyte))]
        [System.Xml.Serialization.XmlElement("OpisInnegoLadunku", typeof(string), DataType="token")]
        [System.Xml.Serialization.XmlElement("OpisLadunku", typeof(TLadunek))]
        public List<Object> Items1 {
            get {
                if (this.items1Field == null && !ValidationOptions.SuspendLazyObjectInitialization)
                {
                    this.items1Field = new List<object>();
                }
                return this.items1Field;
            }
            set {
                this.items1Field = value;
            }
        }
        
        /// <remarks/>
        [HelpInfoAttribute("Jednostka opakowania")]
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string JednostkaOpakowania {
            get {
                return this.jednostkaOpakowaniaField;
            }
            set {
                this.jednostkaOpakowaniaField = value;
                this.jednostkaOpakowaniaFieldSpecified = true;
            }
        }
        
        /// <remarks/>
        [HelpInfoAttribute("Data i godzina rozpoczęcia transportu")]
        public System.DateTime DataGodzRozpTransportu {
            get {
                return this.dataGodzRozpTransportuField;
            }
            set {
                this.dataGodzRozpTransportuField = value;
                this.dataGodzRozpTransportuFieldSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataGodzRozpTransportuSpecified {
            get {
                return this.dataGodzRozpTransportuFieldSpecified;
            }
            set {
                this.dataGodzRozpTransportuFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [HelpInfoAttribute("Data i godzina zakończenia transportu")]
        public System.DateTime DataGodzZakTransportu {
            get {
                return this.dataGodzZakTransportuField;
            }
            set {
                this.dataGodzZakTransportuField = value;
                this.dataGodzZakTransportuFieldSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataGodzZakTransportuSpecified {
            get {
                return this.dataGodzZakTransportuFieldSpecified;
            }
            set {
                this.dataGodzZakTransportuFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [HelpInfoAttribute("Adres miejsca wysyłki")]
        public TAdres WysylkaZ {
            get {
                if (this.wysylkaZField == null && !ValidationOptions.SuspendLazyObjectInitialization)
                {
                    this.wysylkaZField = new TAdres();
                }
                return this.wysylkaZField;
            }
            set {
                this.wysylkaZField = value;
                this.wysylkaZFieldSpecified = true;
            }
        }
        
        /// <remarks/>
        [HelpInfoAttribute("Adres pośredni wysyłki")]
        [System.Xml.Serialization.XmlElementAttribute("WysylkaPrzez")]
        public List<TAdres> WysylkaPrzez {
            get {
                if (this.wysylkaPrzezField == null && !ValidationOptions.SuspendLazyObjectInitialization)
                {
                    this.wysylkaPrzezField = new List<TAdres>();
                }
                return this.wysylkaPrzezField;
            }
            set {
                this.wysylkaPrzezField = value;
                this.wysylkaPrzezFieldSpecified = true;
            }

        }
        
        /// <remarks/>
        [HelpInfoAttribute("Adres miejsca docelowego, do którego został zlecony transport")]
        public TAdres WysylkaDo {
            get {
                if (this.wysylkaDoField == null && !ValidationOptions.SuspendLazyObjectInitialization)
                {
                    this.wysylkaDoField = new TAdres();
                }
                return this.wysylkaDoField;
            }
            set {
                this.wysylkaDoField = value;
                this.wysylkaDoFieldSpecified = true;
            }
        }

        //---------------------------------------------

        public bool Validate(List<string> errorLogger)
        {
            // Start with names of fields
            List<string> fieldsToValidateList = new List<string> { 
                "NrZleceniaTransportu",
                "JednostkaOpakowania",
                "DataGodzRozpTransportu",
                "DataGodzZakTransportu",
            };

            return ValidationHelper.KSeFObjectValidate(this, fieldsToValidateList, errorLogger);
        }

        private bool ValidateField(string fieldName, out string errorMessage, List<string> errorLogger = null)
        {
            bool output = true;
            errorMessage = null;

            // Skip validation when fields has no value
            if (!ValidationHelper.HasValueSet(this, fieldName,
                ValidationOptions.COMDoNotThrowErrors, errorLogger))
            {
                return true;
            }

            switch (fieldName)
            {
            case "NrZleceniaTransportu":
                output &= (NrZleceniaTransportu?.Length >= 1) && (NrZleceniaTransportu?.Length <= 256);
                errorMessage = "Długość pola [FakturaFAWarunkiTransakcjiTransport].[NrZleceniaTransportu] powinna być z zakresu od 1 do 256 znaków";
                break;

            case "JednostkaOpakowania":
                output &= (JednostkaOpakowania?.Length >= 1) && (JednostkaOpakowania?.Length <= 256);
                errorMessage = "Długość pola [FakturaFAWarunkiTransakcjiTransport].[JednostkaOpakowania] powinna być z zakresu od 1 do 256 znaków";
                break;

            case "DataGodzRozpTransportu":
                output &= (DataGodzRozpTransportu >= DateTime.Parse("2021-10-01T00:00:00Z") && DataGodzRozpTransportu <= DateTime.Parse("2050-01-01T23:59:59Z"));
                errorMessage = "Wartość pola [FakturaFAWarunkiTransakcjiTransport].[DataGodzRozpTransportu] powinna być z zakresu od 2021-10-01T00:00:00Z do " +
                    "2050-01-01T23:59:59Z";
                break;

            case "DataGodzZakTransportu":
                output &= (DataGodzZakTransportu >= DateTime.Parse("2021-10-01T00:00:00Z") && DataGodzZakTransportu <= DateTime.Parse("2050-01-01T23:59:59Z"));
                errorMessage = "Wartość pola [FakturaFAWarunkiTransakcjiTransport].[DataGodzZakTransportu] powinna być z zakresu od 2021-10-01T00:00:00Z do " +
                    "2050-01-01T23:59:59Z";
                break;

            default:
                output = true;
                errorMessage = null;
                break;
            }

            return output;
        }

        //---------------------------------------------
    }
}
