using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Talberix.KSeF.FA2
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2023/06/29/12648/")]
    public class FakturaFAWarunkiTransakcjiZamowienia {
        
        private System.DateTime dataZamowieniaField;

        private bool dataZamowieniaFieldSpecified;

        private string nrZamowieniaField;

        private bool nrZamowieniaFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NrZamowieniaSpecified {
            get {
                return this.nrZamowieniaFieldSpecified;
            }
            set {
                this.nrZamowieniaFieldSpecified = value;
            }
        }

        /// <remarks/>
        [HelpInfoAttribute("Data zamówienia")]
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DataZamowienia {
            get {
                return this.dataZamowieniaField;
            }
            set {
                this.dataZamowieniaField = value;
                this.dataZamowieniaFieldSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataZamowieniaSpecified {
            get {
                return this.dataZamowieniaFieldSpecified;
            }
            set {
                this.dataZamowieniaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [HelpInfoAttribute("Numer zamówienia")]
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string NrZamowienia {
            get {
                return this.nrZamowieniaField;
            }
            set {
                this.nrZamowieniaField = value;
                this.nrZamowieniaFieldSpecified = true;
            }
        }

        //---------------------------------------------

        public bool Validate(List<string> errorLogger)
        {
            // Start with names of fields
            List<string> fieldsToValidateList = new List<string> { 
                "DataZamowienia",
                "NrZamowienia",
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
            case "DataZamowienia":
                output &= (DataZamowienia >= DateTime.Parse("2016-07-01") && DataZamowienia <= DateTime.Parse("2050-01-01"));
                output &= ValidationHelper.MatchXsdPattern(DataZamowienia.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture), "((\\d{4})-(\\d{2})-(\\d{2}))");
                errorMessage = "Wartość pola [FakturaFAWarunkiTransakcjiZamowienia].[DataZamowienia] powinna być z zakresu od 2016-07-01 do 2050-01-01 " +
                    " i zgodna ze wzorcem ((\\d{4})-(\\d{2})-(\\d{2}))";
                break;

            case "NrZamowienia":
                output &= (NrZamowienia?.Length >= 1) && (NrZamowienia?.Length <= 256);
                errorMessage = "Długość pola [FakturaFAWarunkiTransakcjiZamowienia].[NrZamowienia] powinna być z zakresu od 1 do 256 znaków";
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
