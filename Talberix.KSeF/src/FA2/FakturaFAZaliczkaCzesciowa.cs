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
    [HelpInfoAttribute("Dane dla przypadków faktur dokumentujących otrzymanie więcej niż jednej płatności, o której mowa w art. 106b ust. 1 pkt 4 ustawy. W przypadku, gdy faktura, o której mowa w art. 106f ust. 3 ustawy dokumentuje jednocześnie otrzymanie części zapłaty przed dokonaniem czynności, różnica kwoty w polu P_15 i sumy poszczególnych pól P_15Z stanowi kwotę pozostałą ponad płatności otrzymane przed wykonaniem czynności udokumentowanej fakturą")]
    public class FakturaFAZaliczkaCzesciowa {
        private System.DateTime p_6ZField;
        private decimal p_15ZField;
        private decimal kursWalutyZWField;
        private bool kursWalutyZWFieldSpecified;

        [HelpInfoAttribute("Data otrzymania płatności, o której mowa w art. 106b ust. 1 pkt 4 ustawy")]
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime P_6Z {
            get {
                return this.p_6ZField;
            }
            set {
                this.p_6ZField = value;
            }
        }

        [HelpInfoAttribute("Kwota płatności, o której mowa w art. 106b ust. 1 pkt 4 ustawy, składająca się na kwotę w polu P_15. W przypadku faktur korygujących korekta kwoty wynikającej z faktury korygowanej")]
        public decimal P_15Z {
            get {
                return this.p_15ZField;
            }
            set {
                this.p_15ZField = value;
            }
        }

        [HelpInfoAttribute("Kurs waluty stosowany do wyliczenia kwoty podatku w przypadkach, o których mowa w Dziale VI ustawy")]
        public decimal KursWalutyZW {
            get {
                return this.kursWalutyZWField;
            }
            set {
                this.kursWalutyZWField = value;
                this.kursWalutyZWFieldSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KursWalutyZWSpecified {
            get {
                return this.kursWalutyZWFieldSpecified;
            }
            set {
                this.kursWalutyZWFieldSpecified = value;
            }
        }

        public bool Validate(List<string> errorLogger) {
            List<string> supportedMembers = new List<string>() {"P_6Z","P_15Z","KursWalutyZW"};
            return this.KSeFObjectValidate(supportedMembers, errorLogger);
        }
        private bool ValidateField(string fieldName, out string errorMessage, List<string> errorLogger = null) {
            bool isValid = true;
            errorMessage = null;

            if (!this.HasValueSet(fieldName, ValidationOptions.COMDoNotThrowErrors, errorLogger: errorLogger)) {
                return true;
            }

            switch (fieldName) {
                case nameof(P_6Z):
                    isValid = (this.P_6Z >= DateTime.Parse("2006-01-01") && this.P_6Z <= DateTime.Parse("2050-01-01")) && (this.P_6Z.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture).MatchXsdPattern("((\\d{4})-(\\d{2})-(\\d{2}))"));
                    errorMessage = "Wartość pola [FakturaFAZaliczkaCzesciowa].[P_6Z] powinna być z zakresu od 2006-01-01 do 2050-01-01  i zgodna ze wzorcem ((\\d{4})-(\\d{2})-(\\d{2}))";
                    break;
                case nameof(P_15Z):
                    isValid = this.P_15Z.ToString().MatchXsdPattern("-?([1-9]\\d{0,15}|0)(\\.\\d{1,2})?");
                    errorMessage = "Wartość pola [FakturaFAZaliczkaCzesciowa].[P_15Z] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\\d{0,15}|0)(\\.\\d{1,2})?";
                    break;
                case nameof(KursWalutyZW):
                    isValid = this.KursWalutyZW.ToString().MatchXsdPattern("-?([1-9]\\d{0,15}|0)(\\.\\d{1,6})?");
                    errorMessage = "Wartość pola [FakturaFAZaliczkaCzesciowa].[KursWalutyZW] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\\d{0,15}|0)(\\.\\d{1,6})?";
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
