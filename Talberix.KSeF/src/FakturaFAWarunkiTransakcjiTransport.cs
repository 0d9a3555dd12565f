namespace Talberix.KSeF {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
    public class FakturaFAWarunkiTransakcjiTransport {
        
        private System.Collections.Generic.List<object> itemsField;
        
        private FakturaFAWarunkiTransakcjiTransportPrzewoznik przewoznikField;
        
        private bool przewoznikFieldSpecified;
        
        private string nrZleceniaTransportuField;
        
        private bool nrZleceniaTransportuFieldSpecified;
        
        private System.Collections.Generic.List<object> items1Field;
        
        private string jednostkaOpakowaniaField;
        
        private bool jednostkaOpakowaniaFieldSpecified;
        
        private System.DateTime dataGodzRozpTransportuField;
        
        private bool dataGodzRozpTransportuFieldSpecified;
        
        private System.DateTime dataGodzZakTransportuField;
        
        private bool dataGodzZakTransportuFieldSpecified;
        
        private TAdres wysylkaZField;
        
        private bool wysylkaZFieldSpecified;
        
        private System.Collections.Generic.List<TAdres> wysylkaPrzezField;
        
        private bool wysylkaPrzezFieldSpecified;
        
        private TAdres wysylkaDoField;
        
        private bool wysylkaDoFieldSpecified;
        
        public bool Validate(System.Collections.Generic.List<string> errorLogger) {
            System.Collections.Generic.List<string> fieldNamesToValidate = new System.Collections.Generic.List<string>() {
                "NrZleceniaTransportu",
                "JednostkaOpakowania",
                "DataGodzRozpTransportu",
                "DataGodzZakTransportu"};
            return Talberix.KSeF.ValidationHelper.KSeFObjectValidate(this, fieldNamesToValidate, errorLogger);
        }
        
        private bool ValidateField(string fieldName, out string errorMessage, System.Collections.Generic.List<string> errorLogger = null) {
            bool returnValue = true;
            errorMessage = null;
            if (!Talberix.KSeF.ValidationHelper.HasValueSet(this, fieldName, Talberix.KSeF.ValidationOptions.COMDoNotThrowErrors, errorLogger)) {
                return true;
            }
            switch (fieldName) {
                case "NrZleceniaTransportu":
                    returnValue = ((NrZleceniaTransportu != null) 
                                && ((NrZleceniaTransportu.Length >= 1) 
                                && (NrZleceniaTransportu.Length <= 256)));
                    errorMessage = "Długość pola [FakturaFAWarunkiTransakcjiTransport].[NrZleceniaTransportu" +
                        "] powinna być z zakresu od 1 do 256 znaków";
                    break;
                case "JednostkaOpakowania":
                    returnValue = ((JednostkaOpakowania != null) 
                                && ((JednostkaOpakowania.Length >= 1) 
                                && (JednostkaOpakowania.Length <= 256)));
                    errorMessage = "Długość pola [FakturaFAWarunkiTransakcjiTransport].[JednostkaOpakowania" +
                        "] powinna być z zakresu od 1 do 256 znaków";
                    break;
                case "DataGodzRozpTransportu":
                    returnValue = ((DataGodzRozpTransportu >= System.DateTime.Parse("2021-10-01T00:00:00Z")) 
                                && (DataGodzRozpTransportu <= System.DateTime.Parse("2050-01-01T23:59:59Z")));
                    errorMessage = "Wartość pola [FakturaFAWarunkiTransakcjiTransport].[DataGodzRozpTranspor" +
                        "tu] powinna być z zakresu od 2021-10-01T00:00:00Z do 2050-01-01T23:59:59Z";
                    break;
                case "DataGodzZakTransportu":
                    returnValue = ((DataGodzZakTransportu >= System.DateTime.Parse("2021-10-01T00:00:00Z")) 
                                && (DataGodzZakTransportu <= System.DateTime.Parse("2050-01-01T23:59:59Z")));
                    errorMessage = "Wartość pola [FakturaFAWarunkiTransakcjiTransport].[DataGodzZakTransport" +
                        "u] powinna być z zakresu od 2021-10-01T00:00:00Z do 2050-01-01T23:59:59Z";
                    break;
                default:
                    returnValue = true;
                    errorMessage = null;
                    break;
            }
            return returnValue;
        }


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
        [System.Xml.Serialization.XmlElementAttribute("OpisInnegoTransportu", typeof(string), DataType="token")]
        [System.Xml.Serialization.XmlElementAttribute("RodzajTransportu", typeof(TRodzajTransportu))]
        [System.Xml.Serialization.XmlElementAttribute("TransportInny", typeof(sbyte))]
        public System.Collections.Generic.List<object> Items {
            get {
                if ((this.itemsField == null && !ValidationOptions.SuspendLazyObjectInitialization)) {
                    this.itemsField = new System.Collections.Generic.List<object>();
                }
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrzewoznikSpecified {
            get {
                return this.przewoznikFieldSpecified;
            }
            set {
                this.przewoznikFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public FakturaFAWarunkiTransakcjiTransportPrzewoznik Przewoznik {
            get {
                if ((this.przewoznikField == null && !ValidationOptions.SuspendLazyObjectInitialization)) {
                    this.przewoznikField = new FakturaFAWarunkiTransakcjiTransportPrzewoznik();
                }
                return this.przewoznikField;
            }
            set {
                this.przewoznikField = value;
                this.przewoznikFieldSpecified = true;
            }
        }
        
        /// <remarks/>
        [Talberix.KSeF.HelpInfo("Numer zlecenia transportu")]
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
        [System.Xml.Serialization.XmlElementAttribute("LadunekInny", typeof(sbyte))]
        [System.Xml.Serialization.XmlElementAttribute("OpisInnegoLadunku", typeof(string), DataType="token")]
        [System.Xml.Serialization.XmlElementAttribute("OpisLadunku", typeof(TLadunek))]
        public System.Collections.Generic.List<object> Items1 {
            get {
                if ((this.items1Field == null && !ValidationOptions.SuspendLazyObjectInitialization)) {
                    this.items1Field = new System.Collections.Generic.List<object>();
                }
                return this.items1Field;
            }
            set {
                this.items1Field = value;
            }
        }
        
        /// <remarks/>
        [Talberix.KSeF.HelpInfo("Jednostka opakowania")]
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
        [Talberix.KSeF.HelpInfo("Data i godzina rozpoczęcia transportu")]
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
        [Talberix.KSeF.HelpInfo("Data i godzina zakończenia transportu")]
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
        [Talberix.KSeF.HelpInfo("Adres miejsca wysyłki")]
        public TAdres WysylkaZ {
            get {
                if ((this.wysylkaZField == null && !ValidationOptions.SuspendLazyObjectInitialization)) {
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
        [Talberix.KSeF.HelpInfo("Adres pośredni wysyłki")]
        [System.Xml.Serialization.XmlElementAttribute("WysylkaPrzez")]
        public System.Collections.Generic.List<TAdres> WysylkaPrzez {
            get {
                if ((this.wysylkaPrzezField == null && !ValidationOptions.SuspendLazyObjectInitialization)) {
                    this.wysylkaPrzezField = new System.Collections.Generic.List<TAdres>();
                }
                return this.wysylkaPrzezField;
            }
            set {
                this.wysylkaPrzezField = value;
                this.wysylkaPrzezFieldSpecified = true;
            }
        }
        
        /// <remarks/>
        [Talberix.KSeF.HelpInfo("Adres miejsca docelowego, do którego został zlecony transport")]
        public TAdres WysylkaDo {
            get {
                if ((this.wysylkaDoField == null && !ValidationOptions.SuspendLazyObjectInitialization)) {
                    this.wysylkaDoField = new TAdres();
                }
                return this.wysylkaDoField;
            }
            set {
                this.wysylkaDoField = value;
                this.wysylkaDoFieldSpecified = true;
            }
        }
    }
}
