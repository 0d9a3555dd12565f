using System.Linq;

namespace Talberix.KSeF.FA2
{
    /// <summary>
    /// <para>Szczegółowe pozycje zamówienia lub umowy w walucie, w której wystawiono fakturę zaliczkową</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://crd.gov.pl/wzor/2023/06/29/12648/")]
    [HelpInfoAttribute("Szczegółowe pozycje zamówienia lub umowy w walucie, w której wystawiono fakturę zaliczko" +
        "wą")]
    public class FakturaFAZamowienieZamowienieWiersz {
        private string nrWierszaZamField;

        private string uU_IDZField;

        private bool uU_IDZFieldSpecified;

        private string p_7ZField;

        private bool p_7ZFieldSpecified;

        private string indeksZField;

        private bool indeksZFieldSpecified;

        private string gTINZField;

        private bool gTINZFieldSpecified;

        private string pKWiUZField;

        private bool pKWiUZFieldSpecified;

        private string cNZField;

        private bool cNZFieldSpecified;

        private string pKOBZField;

        private bool pKOBZFieldSpecified;

        private string p_8AZField;

        private bool p_8AZFieldSpecified;

        private decimal p_8BZField;

        private bool p_8BZFieldSpecified;

        private decimal p_9AZField;

        private bool p_9AZFieldSpecified;

        private decimal p_11NettoZField;

        private bool p_11NettoZFieldSpecified;

        private decimal p_11VatZField;

        private bool p_11VatZFieldSpecified;

        private TStawkaPodatku p_12ZField;

        private bool p_12ZFieldSpecified;

        private decimal p_12Z_XIIField;

        private bool p_12Z_XIIFieldSpecified;

        private TWybor1 p_12Z_Zal_15Field;

        private bool p_12Z_Zal_15FieldSpecified;

        private TGTU gTUZField;

        private bool gTUZFieldSpecified;

        private TOznaczenieProceduryZ proceduraZField;

        private bool proceduraZFieldSpecified;

        private decimal kwotaAkcyzyZField;

        private bool kwotaAkcyzyZFieldSpecified;

        private TWybor1 stanPrzedZField;

        private bool stanPrzedZFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool UU_IDZSpecified {
            get {
                return this.uU_IDZFieldSpecified;
            }
            set {
                this.uU_IDZFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool P_7ZSpecified {
            get {
                return this.p_7ZFieldSpecified;
            }
            set {
                this.p_7ZFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool IndeksZSpecified {
            get {
                return this.indeksZFieldSpecified;
            }
            set {
                this.indeksZFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool GTINZSpecified {
            get {
                return this.gTINZFieldSpecified;
            }
            set {
                this.gTINZFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool PKWiUZSpecified {
            get {
                return this.pKWiUZFieldSpecified;
            }
            set {
                this.pKWiUZFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool CNZSpecified {
            get {
                return this.cNZFieldSpecified;
            }
            set {
                this.cNZFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool PKOBZSpecified {
            get {
                return this.pKOBZFieldSpecified;
            }
            set {
                this.pKOBZFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool P_8AZSpecified {
            get {
                return this.p_8AZFieldSpecified;
            }
            set {
                this.p_8AZFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// <para>Kolejny numer wiersza zamówienia lub umowy</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        [HelpInfoAttribute("Kolejny numer wiersza zamówienia lub umowy")]
        public string NrWierszaZam {
            get {
                return this.nrWierszaZamField;
            }
            set {
                this.nrWierszaZamField = value;
            }
        }
        
        /// <summary>
        /// <para>Uniwersalny unikalny numer wiersza zamówienia lub umowy</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [HelpInfoAttribute("Uniwersalny unikalny numer wiersza zamówienia lub umowy")]
        public string UU_IDZ {
            get {
                return this.uU_IDZField;
            }
            set {
                this.uU_IDZField = value;
                this.uU_IDZFieldSpecified = true;
            }
        }
        
        /// <summary>
        /// <para>Nazwa (rodzaj) towaru lub usługi</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [HelpInfoAttribute("Nazwa (rodzaj) towaru lub usługi")]
        public string P_7Z {
            get {
                return this.p_7ZField;
            }
            set {
                this.p_7ZField = value;
                this.p_7ZFieldSpecified = true;
            }
        }
        
        /// <summary>
        /// <para>Pole przeznaczone do wpisania wewnętrznego kodu towaru lub usługi nadanego przez podatnika</para><para>albo dodatkowego opisu</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [HelpInfoAttribute("Pole przeznaczone do wpisania wewnętrznego kodu towaru lub usługi nadanego przez pod" +
            "atnika albo dodatkowego opisu")]
        public string IndeksZ {
            get {
                return this.indeksZField;
            }
            set {
                this.indeksZField = value;
                this.indeksZFieldSpecified = true;
            }
        }
        
        /// <summary>
        /// <para>Globalny numer jednostki handlowej</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [HelpInfoAttribute("Globalny numer jednostki handlowej")]
        public string GTINZ {
            get {
                return this.gTINZField;
            }
            set {
                this.gTINZField = value;
                this.gTINZFieldSpecified = true;
            }
        }
        
        /// <summary>
        /// <para>Symbol Polskiej Klasyfikacji Wyrobów i Usług</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [HelpInfoAttribute("Symbol Polskiej Klasyfikacji Wyrobów i Usług")]
        public string PKWiUZ {
            get {
                return this.pKWiUZField;
            }
            set {
                this.pKWiUZField = value;
                this.pKWiUZFieldSpecified = true;
            }
        }
        
        /// <summary>
        /// <para>Symbol Nomenklatury Scalonej</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [HelpInfoAttribute("Symbol Nomenklatury Scalonej")]
        public string CNZ {
            get {
                return this.cNZField;
            }
            set {
                this.cNZField = value;
                this.cNZFieldSpecified = true;
            }
        }
        
        /// <summary>
        /// <para>Symbol Polskiej Klasyfikacji Obiektów Budowlanych</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [HelpInfoAttribute("Symbol Polskiej Klasyfikacji Obiektów Budowlanych")]
        public string PKOBZ {
            get {
                return this.pKOBZField;
            }
            set {
                this.pKOBZField = value;
                this.pKOBZFieldSpecified = true;
            }
        }
        
        /// <summary>
        /// <para>Miara zamówionego towaru lub zakres usługi</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [HelpInfoAttribute("Miara zamówionego towaru lub zakres usługi")]
        public string P_8AZ {
            get {
                return this.p_8AZField;
            }
            set {
                this.p_8AZField = value;
                this.p_8AZFieldSpecified = true;
            }
        }
        
        /// <summary>
        /// <para>Ilość zamówionego towaru lub zakres usługi</para>
        /// </summary>
        [HelpInfoAttribute("Ilość zamówionego towaru lub zakres usługi")]
        public decimal P_8BZ {
            get {
                return this.p_8BZField;
            }
            set {
                this.p_8BZField = value;
                this.p_8BZFieldSpecified = true;
            }
        }
        
        /// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool P_8BZSpecified {
            get {
                return this.p_8BZFieldSpecified;
            }
            set {
                this.p_8BZFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// <para>Cena jednostkowa netto</para>
        /// </summary>
        [HelpInfoAttribute("Cena jednostkowa netto")]
        public decimal P_9AZ {
            get {
                return this.p_9AZField;
            }
            set {
                this.p_9AZField = value;
                this.p_9AZFieldSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool P_9AZSpecified {
            get {
                return this.p_9AZFieldSpecified;
            }
            set {
                this.p_9AZFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// <para>Wartość zamówionego towaru lub usługi bez kwoty podatku</para>
        /// </summary>
        [HelpInfoAttribute("Wartość zamówionego towaru lub usługi bez kwoty podatku")]
        public decimal P_11NettoZ {
            get {
                return this.p_11NettoZField;
            }
            set {
                this.p_11NettoZField = value;
                this.p_11NettoZFieldSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool P_11NettoZSpecified {
            get {
                return this.p_11NettoZFieldSpecified;
            }
            set {
                this.p_11NettoZFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// <para>Kwota podatku od zamówionego towaru lub usługi</para>
        /// </summary>
        [HelpInfoAttribute("Kwota podatku od zamówionego towaru lub usługi")]
        public decimal P_11VatZ {
            get {
                return this.p_11VatZField;
            }
            set {
                this.p_11VatZField = value;
                this.p_11VatZFieldSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool P_11VatZSpecified {
            get {
                return this.p_11VatZFieldSpecified;
            }
            set {
                this.p_11VatZFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// <para>Stawka podatku</para>
        /// </summary>
        [HelpInfoAttribute("Stawka podatku")]
        public TStawkaPodatku P_12Z {
            get {
                return this.p_12ZField;
            }
            set {
                this.p_12ZField = value;
                this.p_12ZFieldSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool P_12ZSpecified {
            get {
                return this.p_12ZFieldSpecified;
            }
            set {
                this.p_12ZFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// <para>Stawka podatku od wartości dodanej w przypadku, o którym mowa w dziale XII w rozdziale 6a ustawy</para>
        /// </summary>
        [HelpInfoAttribute("Stawka podatku od wartości dodanej w przypadku, o którym mowa w dziale XII w rozdzial" +
            "e 6a ustawy")]
        public decimal P_12Z_XII {
            get {
                return this.p_12Z_XIIField;
            }
            set {
                this.p_12Z_XIIField = value;
                this.p_12Z_XIIFieldSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool P_12Z_XIISpecified {
            get {
                return this.p_12Z_XIIFieldSpecified;
            }
            set {
                this.p_12Z_XIIFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// <para>Znacznik dla towaru lub usługi wymienionych w załączniku nr 15 do ustawy - wartość "1"</para>
        /// </summary>
        [HelpInfoAttribute("Znacznik dla towaru lub usługi wymienionych w załączniku nr 15 do ustawy - wartość" +
            " \"1\"")]
        public TWybor1 P_12Z_Zal_15 {
            get {
                return this.p_12Z_Zal_15Field;
            }
            set {
                this.p_12Z_Zal_15Field = value;
                this.p_12Z_Zal_15FieldSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool P_12Z_Zal_15Specified {
            get {
                return this.p_12Z_Zal_15FieldSpecified;
            }
            set {
                this.p_12Z_Zal_15FieldSpecified = value;
            }
        }
        
        /// <summary>
        /// <para>Oznaczenie dotyczące dostawy towarów i świadczenia usług</para>
        /// </summary>
        [HelpInfoAttribute("Oznaczenie dotyczące dostawy towarów i świadczenia usług")]
        public TGTU GTUZ {
            get {
                return this.gTUZField;
            }
            set {
                this.gTUZField = value;
                this.gTUZFieldSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool GTUZSpecified {
            get {
                return this.gTUZFieldSpecified;
            }
            set {
                this.gTUZFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// <para>Oznaczenia dotyczące procedur</para>
        /// </summary>
        [HelpInfoAttribute("Oznaczenia dotyczące procedur")]
        public TOznaczenieProceduryZ ProceduraZ {
            get {
                return this.proceduraZField;
            }
            set {
                this.proceduraZField = value;
                this.proceduraZFieldSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ProceduraZSpecified {
            get {
                return this.proceduraZFieldSpecified;
            }
            set {
                this.proceduraZFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// <para>Kwota podatku akcyzowego zawarta w cenie towaru</para>
        /// </summary>
        [HelpInfoAttribute("Kwota podatku akcyzowego zawarta w cenie towaru")]
        public decimal KwotaAkcyzyZ {
            get {
                return this.kwotaAkcyzyZField;
            }
            set {
                this.kwotaAkcyzyZField = value;
                this.kwotaAkcyzyZFieldSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool KwotaAkcyzyZSpecified {
            get {
                return this.kwotaAkcyzyZFieldSpecified;
            }
            set {
                this.kwotaAkcyzyZFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// <para>Znacznik stanu przed korektą w przypadku faktury korygującej fakturę dokumentującą otrzymanie zapłaty lub jej części przed dokonaniem czynności oraz fakturę wystawioną w związku z art. 106f ust. 4 ustawy, w przypadku gdy korekta dotyczy danych wykazanych w pozycjach zamówienia i jest dokonywana w sposób polegający na wykazaniu danych przed korektą i po korekcie jako osobnych wierszy z odrębną numeracją oraz w przypadku potwierdzania braku zmiany wartości danej pozycji</para>
        /// </summary>
        [HelpInfoAttribute("Znacznik stanu przed korektą w przypadku faktury korygującej fakturę dokumentującą" +
            " otrzymanie zapłaty lub jej części przed dokonaniem czynności oraz fakturę wystawi" +
            "oną w związku z art. 106f ust. 4 ustawy, w przypadku gdy korekta dotyczy danych wyk" +
            "azanych w pozycjach zamówienia i jest dokonywana w sposób polegający na wykazaniu d" +
            "anych przed korektą i po korekcie jako osobnych wierszy z odrębną numeracją oraz w przy" +
            "padku potwierdzania braku zmiany wartości danej pozycji")]
        public TWybor1 StanPrzedZ {
            get {
                return this.stanPrzedZField;
            }
            set {
                this.stanPrzedZField = value;
                this.stanPrzedZFieldSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool StanPrzedZSpecified {
            get {
                return this.stanPrzedZFieldSpecified;
            }
            set {
                this.stanPrzedZFieldSpecified = value;
            }
        }
        
        public bool Validate(System.Collections.Generic.List<string> errorLogger)
        {
            var listaWymaganychElementow = new System.Collections.Generic.List<string>()
            {
                "UU_IDZ",
                "P_7Z",
                "IndeksZ",
                "GTINZ",
                "PKWiUZ",
                "CNZ",
                "PKOBZ",
                "P_8AZ",
                "P_8BZ",
                "P_9AZ",
                "P_11NettoZ",
                "P_11VatZ",
                "P_12Z",
                "P_12Z_XII",
                "GTUZ",
                "ProceduraZ",
                "KwotaAkcyzyZ",
            };
            return ValidationHelper.KSeFObjectValidate(this, listaWymaganychElementow, errorLogger);
        }
        
        private bool ValidateField(string fieldName, out string errorMessage, System.Collections.Generic.List<string> errorLogger = null)
        {
            bool validationResult = true;
            errorMessage = null;
            if (!ValidationHelper.HasValueSet(this, fieldName, ValidationOptions.COMDoNotThrowErrors, errorLogger))
            {
                return true;
            }
            switch (fieldName)
            {
                case "UU_IDZ":
                    validationResult = (this.UU_IDZ != null) && (1 <= this.UU_IDZ.Length && this.UU_IDZ.Length <= 50);
                    errorMessage = "Długość pola [FakturaFAZamowienieZamowienieWiersz].[UU_IDZ] powinna być z zakresu od 1 do 50 znaków";
                    break;
                case "P_7Z":
                    validationResult = (this.P_7Z != null) && (1 <= this.P_7Z.Length && this.P_7Z.Length <= 256);
                    errorMessage = "Długość pola [FakturaFAZamowienieZamowienieWiersz].[P_7Z] powinna być z zakresu od 1 do 256 znaków";
                    break;
                case "IndeksZ":
                    validationResult = (this.IndeksZ != null) && (1 <= this.IndeksZ.Length && this.IndeksZ.Length <= 50);
                    errorMessage = "Długość pola [FakturaFAZamowienieZamowienieWiersz].[IndeksZ] powinna być z zakresu od 1 do 50 znaków";
                    break;
                case "GTINZ":
                    validationResult = (this.GTINZ != null) && (1 <= this.GTINZ.Length && this.GTINZ.Length <= 20);
                    errorMessage = "Długość pola [FakturaFAZamowienieZamowienieWiersz].[GTINZ] powinna być z zakresu od 1 do 20 znaków";
                    break;
                case "PKWiUZ":
                    validationResult = (this.PKWiUZ != null) && (1 <= this.PKWiUZ.Length && this.PKWiUZ.Length <= 50);
                    errorMessage = "Długość pola [FakturaFAZamowienieZamowienieWiersz].[PKWiUZ] powinna być z zakresu od 1 do 50 znaków";
                    break;
                case "CNZ":
                    validationResult = (this.CNZ != null) && (1 <= this.CNZ.Length && this.CNZ.Length <= 50);
                    errorMessage = "Długość pola [FakturaFAZamowienieZamowienieWiersz].[CNZ] powinna być z zakresu od 1 do 50 znaków";
                    break;
                case "PKOBZ":
                    validationResult = (this.PKOBZ != null) && (1 <= this.PKOBZ.Length && this.PKOBZ.Length <= 50);
                    errorMessage = "Długość pola [FakturaFAZamowienieZamowienieWiersz].[PKOBZ] powinna być z zakresu od 1 do 50 znaków";
                    break;
                case "P_8AZ":
                    validationResult = (this.P_8AZ != null) && (1 <= this.P_8AZ.Length && this.P_8AZ.Length <= 256);
                    errorMessage = "Długość pola [FakturaFAZamowienieZamowienieWiersz].[P_8AZ] powinna być z zakresu od 1 do 256 znaków";
                    break;
                case "P_8BZ":
                    validationResult = ValidationHelper.MatchXsdPattern(this.P_8BZ.ToString(System.Globalization.CultureInfo.InvariantCulture), @"-?([1-9]\d{0,15}|0)(\.\d{1,6})?");
                    errorMessage = @"Wartość pola [FakturaFAZamowienieZamowienieWiersz].[P_8BZ] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\d{0,15}|0)(\.\d{1,6})?";
                    break;
                case "P_9AZ":
                    validationResult = ValidationHelper.MatchXsdPattern(this.P_9AZ.ToString(), @"-?([1-9]\d{0,13}|0)(\.\d{1,8})?");
                    errorMessage = @"Wartość pola [FakturaFAZamowienieZamowienieWiersz].[P_9AZ] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\d{0,13}|0)(\.\d{1,8})?";
                    break;
                case "P_11NettoZ":
                    validationResult = ValidationHelper.MatchXsdPattern(this.P_11NettoZ.ToString(), @"-?([1-9]\d{0,15}|0)(\.\d{1,2})?");
                    errorMessage = @"Wartość pola [FakturaFAZamowienieZamowienieWiersz].[P_11NettoZ] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\d{0,15}|0)(\.\d{1,2})?";
                    break;
                case "P_11VatZ":
                    validationResult = ValidationHelper.MatchXsdPattern(this.P_11VatZ.ToString(), @"-?([1-9]\d{0,15}|0)(\.\d{1,2})?");
                    errorMessage = @"Wartość pola [FakturaFAZamowienieZamowienieWiersz].[P_11VatZ] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\d{0,15}|0)(\.\d{1,2})?";
                    break;
                case "P_12Z_XII":
                    validationResult = (this.P_12Z_XII >= 0M && this.P_12Z_XII <= 100M);
                    errorMessage = "Wartość pola [FakturaFAZamowienieZamowienieWiersz].[P_12Z_XII] powinna być z zakresu od " +
                        "0 do 100";
                    break;
                case "KwotaAkcyzyZ":
                    validationResult = ValidationHelper.MatchXsdPattern(this.KwotaAkcyzyZ.ToString(), @"-?([1-9]\d{0,15}|0)(\.\d{1,2})?");
                    errorMessage = @"Wartość pola [FakturaFAZamowienieZamowienieWiersz].[KwotaAkcyzyZ] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\d{0,15}|0)(\.\d{1,2})?";
                    break;
                default:
                    validationResult = true;
                    errorMessage = null;
                    break;
            }
            return validationResult;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2023/06/29/12648/")]
    [HelpInfoAttribute("Pozostałe dane na fakturze")]
    public class FakturaStopka {
        
        private System.Collections.Generic.List<FakturaStopkaInformacje> informacjeField;
        
        private bool informacjeFieldSpecified;

        private System.Collections.Generic.List<FakturaStopkaRejestry> rejestryField;

        private bool rejestryFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool InformacjeSpecified {
            get {
                return this.informacjeFieldSpecified;
            }
            set {
                this.informacjeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool RejestrySpecified {
            get {
                return this.rejestryFieldSpecified;
            }
            set {
                this.rejestryFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// <para>Pozostałe dane</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Informacje")]
        [HelpInfoAttribute("Pozostałe dane")]
        public System.Collections.Generic.List<FakturaStopkaInformacje> Informacje {
            get {
                if (this.informacjeField == null && !ValidationOptions.SuspendLazyObjectInitialization) { this.informacjeField = new System.Collections.Generic.List<FakturaStopkaInformacje>() ; }
                return this.informacjeField;
            }
            set {
                this.informacjeField = value;
                this.informacjeFieldSpecified = true;
            }
        }
        
        /// <summary>
        /// <para>Numery podmiotu lub grupy podmiotów w innych rejestrach i bazach danych</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Rejestry")]
        [HelpInfoAttribute("Numery podmiotu lub grupy podmiotów w innych rejestrach i bazach danych")]
        public System.Collections.Generic.List<FakturaStopkaRejestry> Rejestry {
            get {
                if (this.rejestryField == null && !ValidationOptions.SuspendLazyObjectInitialization) { this.rejestryField = new System.Collections.Generic.List<FakturaStopkaRejestry>(); }
                return this.rejestryField;
            }
            set {
                this.rejestryField = value;
                this.rejestryFieldSpecified = true;
            }
        }
        
        public bool Validate(System.Collections.Generic.List<string> errorLogger)
        {
            var listaWymaganychElementow = new System.Collections.Generic.List<string>()
            {
                "Informacje",
                "Rejestry",
            };
            return ValidationHelper.KSeFObjectValidate(this, listaWymaganychElementow, errorLogger);
        }
        
        private bool ValidateField(string fieldName, out string errorMessage, System.Collections.Generic.List<string> errorLogger = null)
        {
            bool validationResult = true;
            errorMessage = null;
            if (!ValidationHelper.HasValueSet(this, fieldName, ValidationOptions.COMDoNotThrowErrors, errorLogger))
            {
                return true;
            }
            switch (fieldName)
            {
                case "Informacje":
                    validationResult = (this.Informacje != null) && !this.Informacje.Any(i => (1 > i.StopkaFaktury.Length || i.StopkaFaktury.Length > 3500));
                    errorMessage = "Długość pola [FakturaStopka].[Informacje] powinna być z zakresu od 1 do 3500 znaków";
                    break;
                case "Rejestry":
                    validationResult = (this.Rejestry != null && (1 <= this.Rejestry.Count && this.Rejestry.Count <= 9));
                    errorMessage = "Długość pola [FakturaStopka].[Rejestry] powinna być z zakresu od 1 do 9 znaków";
                    break;
                default:
                    validationResult = true;
                    errorMessage = null;
                    break;
            }
            return validationResult;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2023/06/29/12648/")]
    [HelpInfoAttribute("Pozostałe dane")]
    public class FakturaStopkaInformacje {
        
        private string stopkaFakturyField;
        
        private bool stopkaFakturyFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool StopkaFakturySpecified {
            get {
                return this.stopkaFakturyFieldSpecified;
            }
            set {
                this.stopkaFakturyFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// <para>Stopka faktury</para>
        /// </summary>
        [HelpInfoAttribute("Stopka faktury")]
        public string StopkaFaktury {
            get {
                return this.stopkaFakturyField;
            }
            set {
                this.stopkaFakturyField = value;
                this.stopkaFakturyFieldSpecified = true;
            }
        }
        
        public bool Validate(System.Collections.Generic.List<string> errorLogger)
        {
            var listaWymaganychElementow = new System.Collections.Generic.List<string>()
            {
                "StopkaFaktury",
            };
            return ValidationHelper.KSeFObjectValidate(this, listaWymaganychElementow, errorLogger);
        }
        
        private bool ValidateField(string fieldName, out string errorMessage, System.Collections.Generic.List<string> errorLogger = null)
        {
            bool validationResult = true;
            errorMessage = null;
            if (!ValidationHelper.HasValueSet(this, fieldName, ValidationOptions.COMDoNotThrowErrors, errorLogger))
            {
                return true;
            }
            switch (fieldName)
            {
                case "StopkaFaktury":
                    validationResult = (this.StopkaFaktury != null) && (1 <= this.StopkaFaktury.Length && this.StopkaFaktury.Length <= 3500);
                    errorMessage = "Długość pola [FakturaStopkaInformacje].[StopkaFaktury] powinna być z zakresu od 1 do 3500" +
                        " znaków";
                    break;
                default:
                    validationResult = true;
                    errorMessage = null;
                    break;
            }
            return validationResult;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2023/06/29/12648/")]
    [HelpInfoAttribute("Numery podmiotu lub grupy podmiotów w innych rejestrach i bazach danych")]
    public class FakturaStopkaRejestry {
        
        private string pelnaNazwaField;
        
        private bool pelnaNazwaFieldSpecified;
        
        private string kRSField;
        
        private bool kRSFieldSpecified;
        
        private string rEGONField;
        
        private bool rEGONFieldSpecified;
        
        private string bDOField;

        private bool bDOFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool PelnaNazwaSpecified {
            get {
                return this.pelnaNazwaFieldSpecified;
            }
            set {
                this.pelnaNazwaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool KRSSpecified {
            get {
                return this.kRSFieldSpecified;
            }
            set {
                this.kRSFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool REGONSpecified {
            get {
                return this.rEGONFieldSpecified;
            }
            set {
                this.rEGONFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool BDOSpecified {
            get {
                return this.bDOFieldSpecified;
            }
            set {
                this.bDOFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// <para>Pełna nazwa</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [HelpInfoAttribute("Pełna nazwa")]
        public string PelnaNazwa {
            get {
                return this.pelnaNazwaField;
            }
            set {
                this.pelnaNazwaField = value;
                this.pelnaNazwaFieldSpecified = true;
            }
        }
        
        /// <summary>
        /// <para>Numer Krajowego Rejestru Sądowego</para>
        /// </summary>
        [HelpInfoAttribute("Numer Krajowego Rejestru Sądowego")]
        public string KRS {
            get {
                return this.kRSField;
            }
            set {
                this.kRSField = value;
                this.kRSFieldSpecified = true;
            }
        }
        
        /// <summary>
        /// <para>REGON</para>
        /// </summary>
        [HelpInfoAttribute("REGON")]
        public string REGON {
            get {
                return this.rEGONField;
            }
            set {
                this.rEGONField = value;
                this.rEGONFieldSpecified = true;
            }
        }
        
        /// <summary>
        /// <para>Numer w Bazie Danych o Odpadach</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [HelpInfoAttribute("Numer w Bazie Danych o Odpadach")]
        public string BDO {
            get {
                return this.bDOField;
            }
            set {
                this.bDOField = value;
                this.bDOFieldSpecified = true;
            }
        }
        
        public bool Validate(System.Collections.Generic.List<string> errorLogger)
        {
            var listaWymaganychElementow = new System.Collections.Generic.List<string>()
            {
                "PelnaNazwa",
                "KRS",
                "REGON",
                "BDO",
            };
            return ValidationHelper.KSeFObjectValidate(this, listaWymaganychElementow, errorLogger);
        }
        
        private bool ValidateField(string fieldName, out string errorMessage, System.Collections.Generic.List<string> errorLogger = null)
        {
            bool validationResult = true;
            errorMessage = null;
            if (!ValidationHelper.HasValueSet(this, fieldName, ValidationOptions.COMDoNotThrowErrors, errorLogger))
            {
                return true;
            }
            switch (fieldName)
            {
                case "PelnaNazwa":
                    validationResult = (this.PelnaNazwa != null) && (1 <= this.PelnaNazwa.Length && this.PelnaNazwa.Length <= 256);
                    errorMessage = "Długość pola [FakturaStopkaRejestry].[PelnaNazwa] powinna być z zakresu od 1 do 256 zna" +
                        "ków";
                    break;
                case "KRS":
                    validationResult = ValidationHelper.MatchXsdPattern(this.KRS.ToString(), @"\d{10}");
                    errorMessage = @"Wartość pola [FakturaStopkaRejestry].[KRS] musi być zgodna ze wzorcem zgodna ze wzorcem \d{10}";
                    break;
                case "REGON":
                    validationResult = (ValidationHelper.MatchXsdPattern(this.REGON.ToString(), @"\d{9}") 
                                || ValidationHelper.MatchXsdPattern(this.REGON.ToString(), @"\d{14}"));
                    errorMessage = "Wartość pola [FakturaStopkaRejestry].[REGON] musi być zgodna ze wzorcem zgodna ze wzorcem" +
                        " \\d{9}  lub zgodna ze wzorcem \\d{14}";
                    break;
                case "BDO":
                    validationResult = (this.BDO != null) && (1 <= this.BDO.Length && this.BDO.Length <= 9);
                    errorMessage = "Długość pola [FakturaStopkaRejestry].[BDO] powinna być z zakresu od 1 do 9 znaków";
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
