namespace Talberix.KSeF
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [HelpInfo("Dodatkowe rozliczenia na fakturze")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
    public class FakturaFARozliczenie {
        
        private System.Collections.Generic.List<FakturaFARozliczenieObciazenia> obciazeniaField;
        
        private bool obciazeniaFieldSpecified;

        private decimal sumaObciazenField;
        
        private bool sumaObciazenFieldSpecified;
        
        private System.Collections.Generic.List<FakturaFARozliczenieOdliczenia> odliczeniaField;
        
        private bool odliczeniaFieldSpecified;
        
        private decimal sumaOdliczenField;
        
        private bool sumaOdliczenFieldSpecified;
        
        private decimal itemField;
        
        private ItemChoiceType itemElementNameField;

        public bool Validate(System.Collections.Generic.List<string> errorLogger) => ValidationHelper.KSeFObjectValidate(this, new System.Collections.Generic.List<string> { "SumaObciazen", "SumaOdliczen"}, errorLogger);

        private bool ValidateField(string fieldName, out string errorMessage, System.Collections.Generic.List<string> errorLogger = null) {
            bool isValid = true;
            errorMessage = null;

           if (!ValidationHelper.HasValueSet(this, fieldName, options: ValidationOptions.COMDoNotThrowErrors, errorLogger: errorLogger)) {return true;}

            switch (fieldName) { 
                case "SumaObciazen": { isValid = SumaObciazen.ToString().MatchXsdPattern(@"-?([1-9]\d{0,15}|0)(\.\d{1,2})?"); errorMessage = "Wartość pola [FakturaFARozliczenie].[SumaObciazen] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\\d{0,15}|0)(\\.\\d{1,2})?"; break; }
                case "SumaOdliczen": { isValid = SumaOdliczen.ToString().MatchXsdPattern(@"-?([1-9]\d{0,15}|0)(\.\d{1,2})?"); errorMessage = "Wartość pola [FakturaFARozliczenie].[SumaOdliczen] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\\d{0,15}|0)(\\.\\d{1,2})?"; break; }
                default: { isValid = true; errorMessage = null; break; } 
            }
            return isValid;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ObciazeniaSpecified {
            get {
                return this.obciazeniaFieldSpecified;
            }
            set {
                this.obciazeniaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OdliczeniaSpecified {
            get {
                return this.odliczeniaFieldSpecified;
            }
            set {
                this.odliczeniaFieldSpecified = value;
            }
        }

        [HelpInfo("Obciążenia")]
        [System.Xml.Serialization.XmlElementAttribute("Obciazenia")]
        public System.Collections.Generic.List<FakturaFARozliczenieObciazenia> Obciazenia {
            get {
                if (obciazeniaField == null && !ValidationOptions.SuspendLazyObjectInitialization) { obciazeniaField = new System.Collections.Generic.List<FakturaFARozliczenieObciazenia> { }; }
                return this.obciazeniaField;
            }
            set {
                this.obciazeniaField = value;
                this.obciazeniaFieldSpecified = true;
            }
        }
        
        [HelpInfo("Suma obciążeń")]
        public decimal SumaObciazen {
            get {
                return this.sumaObciazenField;
            }
            set {
                this.sumaObciazenField = value;
                this.sumaObciazenFieldSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SumaObciazenSpecified {
            get {
                return this.sumaObciazenFieldSpecified;
            }
            set {
                this.sumaObciazenFieldSpecified = value;
            }
        }
        
        [HelpInfo("Odliczenia")]
        [System.Xml.Serialization.XmlElementAttribute("Odliczenia")]
        public System.Collections.Generic.List<FakturaFARozliczenieOdliczenia> Odliczenia {
            get {
                if (odliczeniaField == null && !ValidationOptions.SuspendLazyObjectInitialization) { odliczeniaField = new System.Collections.Generic.List<FakturaFARozliczenieOdliczenia> { }; }
                return this.odliczeniaField;
            }
            set {
                this.odliczeniaField = value;
                this.odliczeniaFieldSpecified = true;
            }
        }
        
        [HelpInfo("Suma odliczeń")]
        public decimal SumaOdliczen {
            get {
                return this.sumaOdliczenField;
            }
            set {
                this.sumaOdliczenField = value;
                this.sumaOdliczenFieldSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SumaOdliczenSpecified {
            get {
                return this.sumaOdliczenFieldSpecified;
            }
            set {
                this.sumaOdliczenFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DoRozliczenia", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("DoZaplaty", typeof(decimal))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public decimal Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [HelpInfo("Obciążenia")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
    public class FakturaFARozliczenieObciazenia {
        
        private decimal kwotaField;
        
        private string powodField;

        public bool Validate(System.Collections.Generic.List<string> errorLogger) => ValidationHelper.KSeFObjectValidate(this, new System.Collections.Generic.List<string> { "Kwota", "Powod"}, errorLogger);

        private bool ValidateField(string fieldName, out string errorMessage, System.Collections.Generic.List<string> errorLogger = null) {
            bool isValid = true;
            errorMessage = null;

           if (!ValidationHelper.HasValueSet(this, fieldName, options: ValidationOptions.COMDoNotThrowErrors, errorLogger: errorLogger)) {return true;}

            switch (fieldName) { 
                case "Kwota": { isValid = Kwota.ToString().MatchXsdPattern(@"-?([1-9]\d{0,15}|0)(\.\d{1,2})?"); errorMessage = "Wartość pola [FakturaFARozliczenieObciazenia].[Kwota] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\\d{0,15}|0)(\\.\\d{1,2})?"; break; }
                case "Powod": { isValid = Powod != null && Powod.Length >= 1 && Powod.Length <= 256; errorMessage = "Długość pola [FakturaFARozliczenieObciazenia].[Powod] powinna być z zakresu od 1 do 256 znaków"; break; }
                default: { isValid = true; errorMessage = null; break; } 
            }
            return isValid;
        }

        [HelpInfo("Kwota doliczona do kwoty wykazanej w polu P_15")]
        public decimal Kwota {
            get {
                return this.kwotaField;
            }
            set {
                this.kwotaField = value;
            }
        }
        
        [HelpInfo("Powód obciążenia")]
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string Powod {
            get {
                return this.powodField;
            }
            set {
                this.powodField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [HelpInfo("Odliczenia")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
    public class FakturaFARozliczenieOdliczenia {
        
        private decimal kwotaField;
        
        private string powodField;

        public bool Validate(System.Collections.Generic.List<string> errorLogger) => ValidationHelper.KSeFObjectValidate(this, new System.Collections.Generic.List<string> { "Kwota", "Powod"}, errorLogger);

        private bool ValidateField(string fieldName, out string errorMessage, System.Collections.Generic.List<string> errorLogger = null) {
            bool isValid = true;
            errorMessage = null;

           if (!ValidationHelper.HasValueSet(this, fieldName, options: ValidationOptions.COMDoNotThrowErrors, errorLogger: errorLogger)) {return true;}

            switch (fieldName) { 
                case "Kwota": { isValid = Kwota.ToString().MatchXsdPattern(@"-?([1-9]\d{0,15}|0)(\.\d{1,2})?"); errorMessage = "Wartość pola [FakturaFARozliczenieOdliczenia].[Kwota] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\\d{0,15}|0)(\\.\\d{1,2})?"; break; }
                case "Powod": { isValid = Powod != null && Powod.Length >= 1 && Powod.Length <= 256; errorMessage = "Długość pola [FakturaFARozliczenieOdliczenia].[Powod] powinna być z zakresu od 1 do 256 znaków"; break; }
                default: { isValid = true; errorMessage = null; break; } 
            }
            return isValid;
        }

        [HelpInfo("Kwota odliczona od kwoty wykazanej w polu P_15")]
        public decimal Kwota {
            get {
                return this.kwotaField;
            }
            set {
                this.kwotaField = value;
            }
        }
        
        [HelpInfo("Powód odliczenia")]
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string Powod {
            get {
                return this.powodField;
            }
            set {
                this.powodField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
    public class FakturaFAPlatnoscTerminPlatnosci {
        
        private System.DateTime terminField;

        private TTerminOpis terminOpisField;
        
        private bool terminOpisFieldSpecified;

        private bool terminSpecifiedField;

        public bool Validate(System.Collections.Generic.List<string> errorLogger) => ValidationHelper.KSeFObjectValidate(this, new System.Collections.Generic.List<string> { }, errorLogger);

        private bool ValidateField(string fieldName, out string errorMessage, System.Collections.Generic.List<string> errorLogger = null) {
            bool isValid = true;
            errorMessage = null;

           if (!ValidationHelper.HasValueSet(this, fieldName, options: ValidationOptions.COMDoNotThrowErrors, errorLogger: errorLogger)) {return true;}

            switch (fieldName) { 
                case "Termin": { isValid = Termin >= System.DateTime.Parse("2016-07-01") && Termin <= System.DateTime.Parse("2050-01-01") && Termin.ToString().MatchXsdPattern(@"((\d{4})-(\d{2})-(\d{2}))"); errorMessage = "Wartość pola [FakturaFAPlatnoscTerminPlatnosci].[Termin] powinna być z zakresu od 2016-07-01 do 2050-01-01  i zgodna ze wzorcem ((\\d{4})-(\\d{2})-(\\d{2}))"; break; }
                default: { isValid = true; errorMessage = null; break; } 
            }
            return isValid;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TerminOpisSpecified {
            get {
                return this.terminOpisFieldSpecified;
            }
            set {
                this.terminOpisFieldSpecified = value;
            }
        }

        [HelpInfo("Termin płatności")]
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime Termin {
            get {
                return this.terminField;
            }

            set {
                if (this.terminField != value) { this.terminField = value; this.terminSpecifiedField = true; };
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TerminSpecified {
            get {
                return this.terminSpecifiedField;
            }
            set {
                this.terminSpecifiedField = value;
            }
        }
        
        [HelpInfo("Opis terminu płatności")]
        public TTerminOpis TerminOpis {
            get {
                return this.terminOpisField;
            }
            set {
                this.terminOpisField = value;
                this.terminOpisFieldSpecified = true;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [HelpInfo("Skonto")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
    public class FakturaFAPlatnoscSkonto {
        
        private string warunkiSkontaField;
        
        private string wysokoscSkontaField;

        public bool Validate(System.Collections.Generic.List<string> errorLogger) => ValidationHelper.KSeFObjectValidate(this, new System.Collections.Generic.List<string> { "WarunkiSkonta", "WysokoscSkonta"}, errorLogger);

        private bool ValidateField(string fieldName, out string errorMessage, System.Collections.Generic.List<string> errorLogger = null) {
            bool isValid = true;
            errorMessage = null;

           if (!ValidationHelper.HasValueSet(this, fieldName, options: ValidationOptions.COMDoNotThrowErrors, errorLogger: errorLogger)) {return true;}

            switch (fieldName) { 
                case "WarunkiSkonta": { isValid = WarunkiSkonta != null && WarunkiSkonta.Length >= 1 && WarunkiSkonta.Length <= 256; errorMessage = "Długość pola [FakturaFAPlatnoscSkonto].[WarunkiSkonta] powinna być z zakresu od 1 do 256 znaków"; break; }
                case "WysokoscSkonta": { isValid = WysokoscSkonta != null && WysokoscSkonta.Length >= 1 && WysokoscSkonta.Length <= 256; errorMessage = "Długość pola [FakturaFAPlatnoscSkonto].[WysokoscSkonta] powinna być z zakresu od 1 do 256 znaków"; break; }
                default: { isValid = true; errorMessage = null; break; } 
            }
            return isValid;
        }

        [HelpInfo("Warunki, które nabywca powinien spełnić aby skorzystać ze skonta")]
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string WarunkiSkonta {
            get {
                return this.warunkiSkontaField;
            }
            set {
                this.warunkiSkontaField = value;
            }
        }
        
        [HelpInfo("Wysokość skonta")]
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string WysokoscSkonta {
            get {
                return this.wysokoscSkontaField;
            }
            set {
                this.wysokoscSkontaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [HelpInfo("Warunki transakcji, o ile występują")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
    public class FakturaFAWarunkiTransakcji {
        
        private System.Collections.Generic.List<FakturaFAWarunkiTransakcjiUmowy> umowyField;
        
        private System.Collections.Generic.List<FakturaFAWarunkiTransakcjiZamowienia> zamowieniaField;
        
        private System.Collections.Generic.List<string> nrPartiiTowaruField;
        
        private bool nrPartiiTowaruFieldSpecified;
        
        private string warunkiDostawyField;
        
        private bool warunkiDostawyFieldSpecified;
        
        private decimal kursUmownyField;
        
        private bool kursUmownyFieldSpecified;
        
        private TKodWaluty walutaUmownaField;
        
        private bool walutaUmownaFieldSpecified;
        
        private System.Collections.Generic.List<FakturaFAWarunkiTransakcjiTransport> transportField;
        
        private TWybor1 podmiotPosredniczacyField;
        
        private bool podmiotPosredniczacyFieldSpecified;

        public bool Validate(System.Collections.Generic.List<string> errorLogger) => ValidationHelper.KSeFObjectValidate(this, new System.Collections.Generic.List<string> { "NrPartiiTowaru", "WarunkiDostawy", "KursUmowny"}, errorLogger);

        private bool ValidateField(string fieldName, out string errorMessage, System.Collections.Generic.List<string> errorLogger = null) {
            bool isValid = true;
            errorMessage = null;

           if (!ValidationHelper.HasValueSet(this, fieldName, options: ValidationOptions.COMDoNotThrowErrors, errorLogger: errorLogger)) {return true;}

            switch (fieldName) { 
                case "NrPartiiTowaru": { isValid = NrPartiiTowaru != null && !NrPartiiTowaru.Any(nr => !(nr.Length >=1 && nr.Length <=256)); errorMessage = "Długość pola [FakturaFAWarunkiTransakcji].[NrPartiiTowaru] powinna być z zakresu od 1 do 256 znaków"; break; }
                case "WarunkiDostawy": { isValid = WarunkiDostawy != null && WarunkiDostawy.Length >= 1 && WarunkiDostawy.Length <= 256; errorMessage = "Długość pola [FakturaFAWarunkiTransakcji].[WarunkiDostawy] powinna być z zakresu od 1 do 256 znaków"; break; }
                case "KursUmowny": { isValid = KursUmowny.ToString().MatchXsdPattern(@"-?([1-9]\d{0,15}|0)(\.\d{1,6})?"); errorMessage = "Wartość pola [FakturaFAWarunkiTransakcji].[KursUmowny] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\\d{0,15}|0)(\\.\\d{1,6})?"; break; }
                default: { isValid = true; errorMessage = null; break; } 
            }
            return isValid;
        }

        public FakturaFAWarunkiTransakcji()
        {
        }

        public void AddZamowienie(FakturaFAWarunkiTransakcjiZamowienia zamowienie)
        {
            if (this.Zamowienia == null) { Zamowienia = new List<FakturaFAWarunkiTransakcjiZamowienia>(); }

            this.Zamowienia.Add(zamowienie);
        }

        public void AddTransport(FakturaFAWarunkiTransakcjiTransport transport)
        {
            if (this.Transport == null) { Transport = new List<FakturaFAWarunkiTransakcjiTransport>(); }

            this.Transport.Add(transport);
        }
        

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NrPartiiTowaruSpecified {
            get {
                return this.nrPartiiTowaruFieldSpecified;
            }
            set {
                this.nrPartiiTowaruFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WarunkiDostawySpecified {
            get {
                return this.warunkiDostawyFieldSpecified;
            }
            set {
                this.warunkiDostawyFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KursUmownySpecified {
            get {
                return this.kursUmownyFieldSpecified;
            }
            set {
                this.kursUmownyFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WalutaUmownaSpecified {
            get {
                return this.walutaUmownaFieldSpecified;
            }
            set {
                this.walutaUmownaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Umowy")]
        public System.Collections.Generic.List<FakturaFAWarunkiTransakcjiUmowy> Umowy {
            get {
                if (umowyField == null && !ValidationOptions.SuspendLazyObjectInitialization) { umowyField = new System.Collections.Generic.List<FakturaFAWarunkiTransakcjiUmowy> { }; }
                return this.umowyField;
            }
            set {
                this.umowyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Zamowienia")]
        public System.Collections.Generic.List<FakturaFAWarunkiTransakcjiZamowienia> Zamowienia {
            get {
                if (zamowieniaField == null && !ValidationOptions.SuspendLazyObjectInitialization) { zamowieniaField = new System.Collections.Generic.List<FakturaFAWarunkiTransakcjiZamowienia> { }; }
                return this.zamowieniaField;
            }
            set {
                this.zamowieniaField = value;
            }
        }
        
        [HelpInfo("Numery partii towaru")]
        [System.Xml.Serialization.XmlElementAttribute("NrPartiiTowaru", DataType="token")]
        public System.Collections.Generic.List<string> NrPartiiTowaru {
            get {
                if (nrPartiiTowaruField == null && !ValidationOptions.SuspendLazyObjectInitialization) { nrPartiiTowaruField = new System.Collections.Generic.List<string> { }; }
                return this.nrPartiiTowaruField;
            }
            set {
                this.nrPartiiTowaruField = value;
                this.nrPartiiTowaruFieldSpecified = true;
            }
        }
        
        [HelpInfo("Warunki dostawy towarów - w przypadku istnienia pomiędzy stronami transakcji, umowy określającej warunki dostawy tzw. Incoterms")]
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string WarunkiDostawy {
            get {
                return this.warunkiDostawyField;
            }
            set {
                this.warunkiDostawyField = value;
                this.warunkiDostawyFieldSpecified = true;
            }
        }
        
        [HelpInfo("Kurs umowny - w przypadkach, gdy na fakturze znajduje się informacja o kursie, po którym zostały przeliczone kwoty wykazane na fakturze w złotych. Nie dotyczy przypadków, o których mowa w dziale VI ustawy")]
        public decimal KursUmowny {
            get {
                return this.kursUmownyField;
            }
            set {
                this.kursUmownyField = value;
                this.kursUmownyFieldSpecified = true;
                this.walutaUmownaFieldSpecified = true;
            }
        }
        
        [HelpInfo("Waluta umowna - kod waluty (ISO-4217) w przypadkach gdy na fakturze znajduje się informacja o kursie, po którym zostały przeliczone kwoty wykazane na fakturze w złotych. Nie dotyczy przypadków, o których mowa w dziale VI ustawy")]
        public TKodWaluty WalutaUmowna {
            get {
                return this.walutaUmownaField;
            }
            set {
                this.walutaUmownaField = value;
                this.walutaUmownaFieldSpecified = true;
                this.kursUmownyFieldSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Transport")]
        public System.Collections.Generic.List<FakturaFAWarunkiTransakcjiTransport> Transport {
            get {
                if (transportField == null && !ValidationOptions.SuspendLazyObjectInitialization) { transportField = new System.Collections.Generic.List<FakturaFAWarunkiTransakcjiTransport> { }; }
                return this.transportField;
            }
            set {
                this.transportField = value;
            }
        }
        
        [HelpInfo("Wartość \"1\" oznacza dostawę dokonaną przez podmiot, o którym mowa w art. 22 ust. 2d ustawy. Pole dotyczy przypadku, w którym podmiot uczestniczy w transakcji łańcuchowej innej niż procedura trójstronna uproszczona, o której mowa w art. 135 ust. 1 pkt 4 ustawy")]
        public TWybor1 PodmiotPosredniczacy {
            get {
                return this.podmiotPosredniczacyField;
            }
            set {
                this.podmiotPosredniczacyField = value;
                this.podmiotPosredniczacyFieldSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PodmiotPosredniczacySpecified {
            get {
                return this.podmiotPosredniczacyFieldSpecified;
            }
            set {
                this.podmiotPosredniczacyFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
    public class FakturaFAWarunkiTransakcjiUmowy {
        
        private System.DateTime dataUmowyField;
        
        private bool dataUmowyFieldSpecified;
        
        private string nrUmowyField;
        
        private bool nrUmowyFieldSpecified;

        public bool Validate(System.Collections.Generic.List<string> errorLogger) => ValidationHelper.KSeFObjectValidate(this, new System.Collections.Generic.List<string> { "DataUmowy", "NrUmowy"}, errorLogger);

        private bool ValidateField(string fieldName, out string errorMessage, System.Collections.Generic.List<string> errorLogger = null) {
            bool isValid = true;
            errorMessage = null;

           if (!ValidationHelper.HasValueSet(this, fieldName, options: ValidationOptions.COMDoNotThrowErrors, errorLogger: errorLogger)) {return true;}

            switch (fieldName) { 
                case "DataUmowy": { isValid = DataUmowy >= System.DateTime.Parse("2016-07-01") && DataUmowy <= System.DateTime.Parse("2050-01-01") && DataUmowy.ToString().MatchXsdPattern(@"((\d{4})-(\d{2})-(\d{2}))"); errorMessage = "Wartość pola [FakturaFAWarunkiTransakcjiUmowy].[DataUmowy] powinna być z zakresu od 2016-07-01 do 2050-01-01  i zgodna ze wzorcem ((\\d{4})-(\\d{2})-(\\d{2}))"; break; }
                case "NrUmowy": { isValid = NrUmowy != null && NrUmowy.Length >= 1 && NrUmowy.Length <= 256; errorMessage = "Długość pola [FakturaFAWarunkiTransakcjiUmowy].[NrUmowy] powinna być z zakresu od 1 do 256 znaków"; break; }
                default: { isValid = true; errorMessage = null; break; } 
            }
            return isValid;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NrUmowySpecified {
            get {
                return this.nrUmowyFieldSpecified;
            }
            set {
                this.nrUmowyFieldSpecified = value;
            }
        }
        
        [HelpInfo("Data umowy")]
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DataUmowy {
            get {
                return this.dataUmowyField;
            }

            set {
                this.dataUmowyField = value;
                this.dataUmowyFieldSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataUmowySpecified {
            get {
                return this.dataUmowyFieldSpecified;
            }
            set {
                this.dataUmowyFieldSpecified = value;
            }
        }
        
        [HelpInfo("Numer umowy")]
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string NrUmowy {
            get {
                return this.nrUmowyField;
            }
            set {
                this.nrUmowyField = value;
                this.nrUmowyFieldSpecified = true;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
    public class FakturaFAWarunkiTransakcjiZamowienia {
        
        private System.DateTime dataZamowieniaField;
        
        private bool dataZamowieniaFieldSpecified;
        
        private string nrZamowieniaField;
        
        private bool nrZamowieniaFieldSpecified;

        public bool Validate(System.Collections.Generic.List<string> errorLogger) => ValidationHelper.KSeFObjectValidate(this, new System.Collections.Generic.List<string> { "DataZamowienia", "NrZamowienia"}, errorLogger);

        private bool ValidateField(string fieldName, out string errorMessage, System.Collections.Generic.List<string> errorLogger = null) {
            bool isValid = true;
            errorMessage = null;

           if (!ValidationHelper.HasValueSet(this, fieldName, options: ValidationOptions.COMDoNotThrowErrors, errorLogger: errorLogger)) {return true;}

            switch (fieldName) { 
                case "DataZamowienia": { isValid = DataZamowienia >= System.DateTime.Parse("2016-07-01") && DataZamowienia <= System.DateTime.Parse("2050-01-01") && DataZamowienia.ToString().MatchXsdPattern(@"((\d{4})-(\d{2})-(\d{2}))"); errorMessage = "Wartość pola [FakturaFAWarunkiTransakcjiZamowienia].[DataZamowienia] powinna być z zakresu od 2016-07-01 do 2050-01-01  i zgodna ze wzorcem ((\\d{4})-(\\d{2})-(\\d{2}))"; break; }
                case "NrZamowienia": { isValid = NrZamowienia != null && NrZamowienia.Length >= 1 && NrZamowienia.Length <= 256; errorMessage = "Długość pola [FakturaFAWarunkiTransakcjiZamowienia].[NrZamowienia] powinna być z zakresu od 1 do 256 znaków"; break; }
                default: { isValid = true; errorMessage = null; break; } 
            }
            return isValid;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NrZamowieniaSpecified {
            get {
                return this.nrZamowieniaFieldSpecified;
            }
            set {
                this.nrZamowieniaFieldSpecified = value;
            }
        }
        
        [HelpInfo("Data zamówienia")]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataZamowieniaSpecified {
            get {
                return this.dataZamowieniaFieldSpecified;
            }
            set {
                this.dataZamowieniaFieldSpecified = value;
            }
        }
        
        [HelpInfo("Numer zamówienia")]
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
    }
}
