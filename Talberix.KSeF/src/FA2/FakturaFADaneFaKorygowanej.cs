using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Xml.Serialization;
using Talberix.KSeF.Attributes;
using Talberix.KSeF.Extensions;


namespace Talberix.KSeF.FA2 {
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://crd.gov.pl/wzor/2023/06/29/12648/")]
    [HelpInfo("Dane faktury korygowanej")]
    public class FakturaFADaneFaKorygowanej {
        private TWybor1 NrKSeFField;
        private string NrKSeFFaKorygowanejField;
        private TWybor1 NrKSeFNField;
        private System.DateTime dataWystFaKorygowanejField;
        private string nrFaKorygowanejField;

        [HelpInfo("Data wystawienia faktury korygowanej")]
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime DataWystFaKorygowanej {
            get {
                return this.dataWystFaKorygowanejField;
            }
            set {
                this.dataWystFaKorygowanejField = value;
            }
        }

        [HelpInfo("Numer faktury korygowanej")]
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string NrFaKorygowanej {
            get {
                return this.nrFaKorygowanejField;
            }
            set {
                this.nrFaKorygowanejField = value;
            }
        }

        [XmlIgnore]
        public bool NrKSeFSpecified { get; set; }
        public TWybor1 NrKSeF {
            get {
                return this.NrKSeFField;
            }
            set {
                this.NrKSeFField = value;
            }
        }

        [XmlIgnore]
        public bool NrKSeFFaKorygowanejSpecified { get; set; }
        public string NrKSeFFaKorygowanej {
            get {
                return this.NrKSeFFaKorygowanejField;
            }
            set {
                this.NrKSeFFaKorygowanejField = value;
            }
        }

        [XmlIgnore]
        public bool NrKSeFNSpecified { get; set; }
        public TWybor1 NrKSeFN {
            get {
                return this.NrKSeFNField;
            }
            set {
                this.NrKSeFNField = value;
            }
        }

        public bool Validate(List<string> errorLogger) {
            List<string> supportedMembers = new List<string>() {"DataWystFaKorygowanej","NrFaKorygowanej"};
            return this.KSeFObjectValidate(supportedMembers, errorLogger);
        }
        private bool ValidateField(string fieldName, out string errorMessage, List<string> errorLogger = null) {
            bool isValid = true;
            errorMessage = null;

            if (!this.HasValueSet(fieldName, ValidationOptions.COMDoNotThrowErrors, errorLogger: errorLogger)) {
                return true;
            }

            switch (fieldName) {
                case nameof(DataWystFaKorygowanej):
                    isValid = (this.DataWystFaKorygowanej >= DateTime.Parse("2006-01-01") && this.DataWystFaKorygowanej <= DateTime.Parse("2050-01-01")) && (this.DataWystFaKorygowanej.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture).MatchXsdPattern("((\\d{4})-(\\d{2})-(\\d{2}))"));
                    errorMessage = "Wartość pola [FakturaFADaneFaKorygowanej].[DataWystFaKorygowanej] powinna być z zakresu od 2006-01-01 do 2050-01-01  i zgodna ze wzorcem ((\\d{4})-(\\d{2})-(\\d{2}))";
                    break;
                case nameof(NrFaKorygowanej):
                    isValid = (this.NrFaKorygowanej != null) && (this.NrFaKorygowanej.Length >= 1) && (this.NrFaKorygowanej.Length <= 256);
                    errorMessage = "Długość pola [FakturaFADaneFaKorygowanej].[NrFaKorygowanej] powinna być z zakresu od 1 do 256 znaków";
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
