namespace Talberix.KSeF.FA2 {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2023/06/29/12648/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [HelpInfoAttribute("Warunki płatności")]
    public class FakturaFAPlatnosc {

        private TWybor1 ZaplaconoField;

        private System.DateTime DataZaplatyField;

        private TWybor1 ZnacznikZaplatyCzesciowejField;

        private System.Collections.Generic.List<FakturaFAPlatnoscZaplataCzesciowa> ZaplataCzesciowaField;

        private System.Collections.Generic.List<FakturaFAPlatnoscTerminPlatnosci> terminPlatnosciField;

        private TFormaPlatnosci FormaPlatnosciField;

        private TWybor1 PlatnoscInnaField;

        private string OpisPlatnosciField;

        private System.Collections.Generic.List<TRachunekBankowy> rachunekBankowyField;

        private bool rachunekBankowyFieldSpecified;

        private System.Collections.Generic.List<TRachunekBankowy> rachunekBankowyFaktoraField;

        private bool rachunekBankowyFaktoraFieldSpecified;

        private FakturaFAPlatnoscSkonto skontoField;

        private bool skontoFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZaplaconoSpecified { get; set; }
        public TWybor1 Zaplacono {
            get {
                return this.ZaplaconoField;
            }
            set {
                this.ZaplaconoField = value;
                this.ZaplaconoSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataZaplatySpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime DataZaplaty {
            get {
                return this.DataZaplatyField;
            }
            set {
                this.DataZaplatyField = value;
                this.DataZaplatySpecified = true;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataZaplatyTextSpecified { get => DataZaplatySpecified; set => DataZaplatySpecified = value; }
        [System.Xml.Serialization.XmlElementAttribute("DataZaplaty")]
        public string DataZaplatyText {
            get {
                return this.DataZaplatyField.ToString("yyyy-MM-dd");
            }
            set {
                System.DateTime.TryParse (value, out this.DataZaplatyField);
                this.DataZaplatyTextSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZnacznikZaplatyCzesciowejSpecified { get; set; }
        public TWybor1 ZnacznikZaplatyCzesciowej {
            get {
                return this.ZnacznikZaplatyCzesciowejField;
            }
            set {
                this.ZnacznikZaplatyCzesciowejField = value;
                this.ZnacznikZaplatyCzesciowejSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZaplataCzesciowaSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("ZaplataCzesciowa")]
        public System.Collections.Generic.List<FakturaFAPlatnoscZaplataCzesciowa> ZaplataCzesciowa {
            get {
                if ((this.ZaplataCzesciowaField == null && !ValidationOptions.SuspendLazyObjectInitialization)) {
                    this.ZaplataCzesciowaField = new System.Collections.Generic.List<FakturaFAPlatnoscZaplataCzesciowa>();
                }
                return this.ZaplataCzesciowaField;
            }
            set {
                this.ZaplataCzesciowaField = value;
                this.ZaplataCzesciowaSpecified = true;
                this.ZnacznikZaplatyCzesciowej = TWybor1.Wybor1;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TerminPlatnosci")]
        public System.Collections.Generic.List<FakturaFAPlatnoscTerminPlatnosci> TerminPlatnosci {
            get {
                if ((this.terminPlatnosciField == null && !ValidationOptions.SuspendLazyObjectInitialization)) {
                    this.terminPlatnosciField = new System.Collections.Generic.List<FakturaFAPlatnoscTerminPlatnosci>();
                }
                return this.terminPlatnosciField;
            }
            set {
                this.terminPlatnosciField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FormaPlatnosciSpecified { get; set; }
        public TFormaPlatnosci FormaPlatnosci {
            get {
                return this.FormaPlatnosciField;
            }
            set {
                this.FormaPlatnosciField = value;
                this.FormaPlatnosciSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PlatnoscInnaSpecified { get; set; }
        public TWybor1 PlatnoscInna {
            get {
                return this.PlatnoscInnaField;
            }
            set {
                this.PlatnoscInnaField = value;
                this.PlatnoscInnaSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OpisPlatnosciSpecified { get; set; }
        public string OpisPlatnosci {
            get {
                return this.OpisPlatnosciField;
            }
            set {
                this.OpisPlatnosciField = value;
                this.OpisPlatnosciSpecified = true;
            }
        }

        /// <remarks/>
        [HelpInfoAttribute("Numer rachunku")]
        [System.Xml.Serialization.XmlElementAttribute("RachunekBankowy")]
        public System.Collections.Generic.List<TRachunekBankowy> RachunekBankowy {
            get {
                if ((this.rachunekBankowyField == null && !ValidationOptions.SuspendLazyObjectInitialization)) {
                    this.rachunekBankowyField = new System.Collections.Generic.List<TRachunekBankowy>();
                }
                return this.rachunekBankowyField;
            }
            set {
                this.rachunekBankowyField = value;
                this.rachunekBankowyFieldSpecified = true;
            }
        }

        /// <remarks/>
        [HelpInfoAttribute("Rachunek faktora")]
        [System.Xml.Serialization.XmlElementAttribute("RachunekBankowyFaktora")]
        public System.Collections.Generic.List<TRachunekBankowy> RachunekBankowyFaktora {
            get {
                if ((this.rachunekBankowyFaktoraField == null && !ValidationOptions.SuspendLazyObjectInitialization)) {
                    this.rachunekBankowyFaktoraField = new System.Collections.Generic.List<TRachunekBankowy>();
                }
                return this.rachunekBankowyFaktoraField;
            }
            set {
                this.rachunekBankowyFaktoraField = value;
                this.rachunekBankowyFaktoraFieldSpecified = true;
            }
        }

        /// <remarks/>
        [HelpInfoAttribute("Skonto")]
        public FakturaFAPlatnoscSkonto Skonto {
            get {
                if ((this.skontoField == null && !ValidationOptions.SuspendLazyObjectInitialization)) {
                    this.skontoField = new FakturaFAPlatnoscSkonto();
                }
                return this.skontoField;
            }
            set {
                this.skontoField = value;
                this.skontoFieldSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RachunekBankowySpecified {
            get {
                return this.rachunekBankowyFieldSpecified;
            }
            set {
                this.rachunekBankowyFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RachunekBankowyFaktoraSpecified {
            get {
                return this.rachunekBankowyFaktoraFieldSpecified;
            }
            set {
                this.rachunekBankowyFaktoraFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SkontoSpecified {
            get {
                return this.skontoFieldSpecified;
            }
            set {
                this.skontoFieldSpecified = value;
            }
        }

        /// <summary>
        /// Sprawdza poprawność danych obiektu
        /// </summary>
        /// <param name="errorLogger">Lista błędów wykrytych w obiekcie</param>
        /// <returns>True - jeśli obiekt nie zawiera błędów, false gdy istnieją błędy</returns>
        public bool Validate(System.Collections.Generic.List<string> errorLogger) {
            System.Collections.Generic.List<string> validationObjects = new System.Collections.Generic.List<string>{ "DataZaplaty", "Zaplacono", "ZnacznikZaplatyCzesciowej", "ZaplataCzesciowa", "FormaPlatnosci", "PlatnoscInna", "OpisPlatnosci" };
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
                 case "DataZaplaty":
                    ret = !DataZaplatySpecified || ZaplaconoSpecified;
                    errorMessage = "Wypełniono pole DataZaplaty, ale pole [Zaplacono] != 1";
                    break;
                 case "Zaplacono":
                    ret = !ZaplaconoSpecified || DataZaplatySpecified;
                    errorMessage = "[Zaplacono]=1W, ale nie wypełniono pola [DataZaplaty]";
                    break;
                 case "ZnacznikZaplatyCzesciowej":
                    ret = !ZnacznikZaplatyCzesciowejSpecified || ZaplataCzesciowa?.Count > 0;
                    errorMessage = "Zaznaczono pole [ZnacznikZaplatyCzesciowej], ale nie podano szczegółów zapłaty częściowej ([ZaplataCzesciowa])";
                    break;
                 case "ZaplataCzesciowa":
                    ret = ZaplataCzesciowa == null || ZaplataCzesciowa.Count == 0 || ZnacznikZaplatyCzesciowejSpecified;
                    errorMessage = "Wypełniono pole [ZaplataCzesciowa], ale nie zaznaczono znacznika [ZnacznikZaplatyCzesciowej]";
                    break;
                 case "FormaPlatnosci":
                    ret = !FormaPlatnosciSpecified || (!PlatnoscInnaSpecified && !OpisPlatnosciSpecified);
                    errorMessage = "Jeśli wypełniono pole [FormaPlatnosci], pola [PlatnoscInna] i [OpisPlatnosci] powinny pozostać puste";
                    break;
                 case "PlatnoscInna":
                 case "OpisPlatnosci":
                    ret = FormaPlatnosciSpecified || (PlatnoscInnaSpecified && OpisPlatnosciSpecified);
                    errorMessage = "Jeśli nie wypełniono pole [FormaPlatnosci], pola [PlatnoscInna] i [OpisPlatnosci] powinny zostać wypełnione";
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
