namespace Talberix.KSeF {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
    [HelpInfo("Dane faktury korygowanej")]
    public class FakturaFADaneFaKorygowanej {
        private TWybor1 NrKSeFField;

        private string NrKSeFFaKorygowanejField;

        private TWybor1 NrKSeFNField;

        private System.DateTime dataWystFaKorygowanejField;

        private string nrFaKorygowanejField;

        public bool Validate(
                    System.Collections.Generic.List<string> errorLogger) {
            System.Collections.Generic.List<string> fieldsToValidate = new System.Collections.Generic.List<string>() {
                "DataWystFaKorygowanej",
                "NrFaKorygowanej"
            };
            return ValidationHelper.KSeFObjectValidate(this, fieldsToValidate, errorLogger);
        }

        private bool ValidateField(string fieldName, out string errorMessage, System.Collections.Generic.List<string> errorLogger = null) {
            bool result = true;
            errorMessage = null;
            if (!ValidationHelper.HasValueSet(this, fieldName, ValidationOptions.COMDoNotThrowErrors, errorLogger)) {
                return true;
            }
            switch (fieldName) {
                case "DataWystFaKorygowanej":
                    result = DataWystFaKorygowanej >= System.DateTime.Parse("2006-01-01") &&
                        DataWystFaKorygowanej <= System.DateTime.Parse("2050-01-01") &&
                        ValidationHelper.MatchXsdPattern(DataWystFaKorygowanej.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture), @"((\d{4})-(\d{2})-(\d{2}))");
                    errorMessage = "Wartość pola [FakturaFADaneFaKorygowanej].[DataWystFaKorygowanej] powinna być z zakresu od 2006-01-01 do 2050-01-01  i zgodna ze wzorcem ((\\d{4})-(\\d{2})-(\\d{2}))";
                    break;
                case "NrFaKorygowanej":
                    result = NrFaKorygowanej != null && NrFaKorygowanej.Length >= 1 && NrFaKorygowanej.Length <= 256;
                    errorMessage = "Długość pola [FakturaFADaneFaKorygowanej].[NrFaKorygowanej] powinna być z zakresu od 1 do 256 znaków";
                    break;
                default:
                    result = true;
                    errorMessage = null;
                    break;
            }
            return result;
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        [HelpInfo("Data wystawienia faktury korygowanej")]
        public System.DateTime DataWystFaKorygowanej {
            get {
                return this.dataWystFaKorygowanejField;
            }
            set {
                this.dataWystFaKorygowanejField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [HelpInfo("Numer faktury korygowanej")]
        public string NrFaKorygowanej {
            get {
                return this.nrFaKorygowanejField;
            }
            set {
                this.nrFaKorygowanejField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NrKSeFSpecified {
            get;
            set;
        }

        public TWybor1 NrKSeF {
            get {
                return this.NrKSeFField;
            }
            set {
                this.NrKSeFField = value;
                this.NrKSeFSpecified = true;
            }
        }        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NrKSeFFaKorygowanejSpecified {
            get;
            set;
        }

        public string NrKSeFFaKorygowanej {
            get {
                return this.NrKSeFFaKorygowanejField;
            }
            set {
                this.NrKSeFFaKorygowanejField = value;
                this.NrKSeFFaKorygowanejSpecified = true;
            }
        }        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NrKSeFNSpecified {
            get;
            set;
        }

        public TWybor1 NrKSeFN {
            get {
                return this.NrKSeFNField;
            }
            set {
                this.NrKSeFNField = value;
                this.NrKSeFNSpecified = true;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
    [HelpInfo("W przypadku korekty danych nabywcy występującego jako Podmiot2 lub dodatkowego nabywcy występującego jako Podmiot3 należy podać pełne dane tego podmiotu występujące na fakturze korygowanej. Korekcie nie podlegają błędne numery NIP identyfikujące nabywcę oraz dodatkowego nabywcę - wówczas wymagana jest korekta faktury do wartości zerowych. W przypadku korygowania pozostałych danych nabywcy lub dodatkowego nabywcy wskazany numer identyfikacyjny ma być tożsamy z numerem w części Podmiot2 względnie Podmiot3 faktury korygującej")]
    public class FakturaFAPodmiot2K {
        
        private TPodmiot2 daneIdentyfikacyjneField;
        
        private TAdres adresField;
        
        private bool adresFieldSpecified;
        
        private string iDNabywcyField;
        
        private bool iDNabywcyFieldSpecified;

        public bool Validate(
                    System.Collections.Generic.List<string> errorLogger) {
            System.Collections.Generic.List<string> fieldsToValidate = new System.Collections.Generic.List<string>() {
                "DaneIdentyfikacyjne",
                "IDNabywcy"
            };
            return ValidationHelper.KSeFObjectValidate(this, fieldsToValidate, errorLogger);
        }

        private bool ValidateField(string fieldName, out string errorMessage, System.Collections.Generic.List<string> errorLogger = null) {
            bool result = true;
            errorMessage = null;
            if (!ValidationHelper.HasValueSet(this, fieldName, ValidationOptions.COMDoNotThrowErrors, errorLogger)) {
                return true;
            }
            if (fieldName == "IDNabywcy") {
                result = IDNabywcy != null && IDNabywcy.Length >= 1 && IDNabywcy.Length <= 32;
                errorMessage = "Długość pola [FakturaFAPodmiot2K].[IDNabywcy] powinna być z zakresu od 1 do 32 znaków";
            } else {
                result = true;
                errorMessage = null;
            }
            return result;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdresSpecified {
            get {
                return this.adresFieldSpecified;
            }
            set {
                this.adresFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDNabywcySpecified {
            get {
                return this.iDNabywcyFieldSpecified;
            }
            set {
                this.iDNabywcyFieldSpecified = value;
            }
        }
        
        [HelpInfo("Dane identyfikujące nabywcę")]
        public TPodmiot2 DaneIdentyfikacyjne {
            get {
                if (this.daneIdentyfikacyjneField == null && !ValidationOptions.SuspendLazyObjectInitialization) {
                    this.daneIdentyfikacyjneField = new TPodmiot2();
                }

                return this.daneIdentyfikacyjneField;
            }
            set {
                this.daneIdentyfikacyjneField = value;
            }
        }
        
        [HelpInfo("Adres nabywcy. Pola opcjonalne dla przypadków określonych w art. 106e ust. 5 pkt 3 ustawy")]
        public TAdres Adres {
            get {
                if (this.adresField == null && !ValidationOptions.SuspendLazyObjectInitialization) {
                    this.adresField = new TAdres();
                }
                return this.adresField;
            }
            set {
                this.adresField = value;
                this.adresFieldSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [HelpInfo("Unikalny klucz powiązania danych nabywcy na fakturach korygujących, w przypadku gdy dane nabywcy na fakturze korygującej zmieniły się w stosunku do danych na fakturze korygowanej")]
        public string IDNabywcy {
            get {
                return this.iDNabywcyField;
            }
            set {
                this.iDNabywcyField = value;
                this.iDNabywcyFieldSpecified = true;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
    [HelpInfo("Dane dla przypadków faktur dokumentujących otrzymanie więcej niż jednej płatności, o której mowa w art. 106b ust. 1 pkt 4 ustawy. W przypadku, gdy faktura, o której mowa w art. 106f ust. 3 ustawy dokumentuje jednocześnie otrzymanie części zapłaty przed dokonaniem czynności, różnica kwoty w polu P_15 i sumy poszczególnych pól P_15Z stanowi kwotę pozostałą ponad płatności otrzymane przed wykonaniem czynności udokumentowanej fakturą")]
    public class FakturaFAZaliczkaCzesciowa {
        
        private System.DateTime p_6ZField;
        
        private decimal p_15ZField;
        
        private decimal kursWalutyZWField;
        
        private bool kursWalutyZWFieldSpecified;

        public bool Validate(
                    System.Collections.Generic.List<string> errorLogger) {
            System.Collections.Generic.List<string> fieldsToValidate = new System.Collections.Generic.List<string>() {
                "P_6Z",
                "P_15Z",
                "KursWalutyZW"
            };
            return ValidationHelper.KSeFObjectValidate(this, fieldsToValidate, errorLogger);
        }

        private bool ValidateField(string fieldName, out string errorMessage, System.Collections.Generic.List<string> errorLogger = null) {
            bool result = true;
            errorMessage = null;
            if (!ValidationHelper.HasValueSet(this, fieldName, ValidationOptions.COMDoNotThrowErrors, errorLogger)) {
                return true;
            }
            switch (fieldName) {
                case "P_6Z":
                    result = P_6Z >= System.DateTime.Parse("2006-01-01") &&
                        P_6Z <= System.DateTime.Parse("2050-01-01") &&
                        ValidationHelper.MatchXsdPattern(P_6Z.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture), @"((\d{4})-(\d{2})-(\d{2}))");
                    errorMessage = "Wartość pola [FakturaFAZaliczkaCzesciowa].[P_6Z] powinna być z zakresu od 2006-01-01 do 2050-01-01  i zgodna ze wzorcem ((\\d{4})-(\\d{2})-(\\d{2}))";
                    break;
                case "P_15Z":
                    result = ValidationHelper.MatchXsdPattern(P_15Z.ToString(), @"-?([1-9]\d{0,15}|0)(\.\d{1,2})?");
                    errorMessage = "Wartość pola [FakturaFAZaliczkaCzesciowa].[P_15Z] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\\d{0,15}|0)(\\.\\d{1,2})?";
                    break;
                case "KursWalutyZW":
                    result = ValidationHelper.MatchXsdPattern(KursWalutyZW.ToString(), @"-?([1-9]\d{0,15}|0)(\.\d{1,6})?");
                    errorMessage = "Wartość pola [FakturaFAZaliczkaCzesciowa].[KursWalutyZW] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\\d{0,15}|0)(\\.\\d{1,6})?";
                    break;
                default:
                    result = true;
                    errorMessage = null;
                    break;
            }
            return result;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        [HelpInfo("Data otrzymania płatności, o której mowa w art. 106b ust. 1 pkt 4 ustawy")]
        public System.DateTime P_6Z {
            get {
                return this.p_6ZField;
            }
            set {
                this.p_6ZField = value;
            }
        }
        
        [HelpInfo("Kwota płatności, o której mowa w art. 106b ust. 1 pkt 4 ustawy, składająca się na kwotę w polu P_15. W przypadku faktur korygujących  - korekta kwoty wynikającej z faktury korygowanej")]
        public decimal P_15Z {
            get {
                return this.p_15ZField;
            }
            set {
                this.p_15ZField = value;
            }
        }
        
        [HelpInfo("Kurs waluty stosowany do wyliczenia kwoty podatku w przypadkach, o których mowa w dziale VI ustawy")]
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
    }
}
