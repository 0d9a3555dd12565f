namespace Talberix.KSeF
{
    using System.Linq;
    using System.Xml.Serialization;

    #pragma warning disable
    /// <summary>
    /// Szczegółowe pozycje zamówienia lub umowy w walucie, w której wystawiono
    /// fakturę zaliczkową
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [HelpInfo("Szczegółowe pozycje zamówienia lub umowy w walucie, w której wystawiono fakturę zaliczkową")]
    public class FakturaFAZamowienieZamowienieWiersz
    {
        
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
        
        public bool Validate(System.Collections.Generic.List<string> errorLogger)
        {
            System.Collections.Generic.List<string> fields = new System.Collections.Generic.List<string>()
            {
                "UU_IDZ", "P_7Z", "IndeksZ", "GTINZ", "PKWiUZ", "CNZ", "PKOBZ", "P_8AZ", "P_8BZ", "P_9AZ",
                "P_11NettoZ", "P_11VatZ", "P_12Z", "P_12Z_XII", "GTUZ", "ProceduraZ", "KwotaAkcyzyZ"
            };
            return ValidationHelper.KSeFObjectValidate(this, fields, errorLogger);
        }
        
        private bool ValidateField(string fieldName, out string errorMessage, System.Collections.Generic.List<string> errorLogger = null)
        {
            bool result = true;
            errorMessage = null;
            if (!ValidationHelper.HasValueSet(this, fieldName, ValidationOptions.COMDoNotThrowErrors, errorLogger))
            {
                return true;
            }
            switch (fieldName)
            {
                case "UU_IDZ":
                    result = this.UU_IDZ != null && this.UU_IDZ.Length >= 1 && this.UU_IDZ.Length <= 50;
                    errorMessage = "Długość pola [FakturaFAZamowienieZamowienieWiersz].[UU_IDZ] powinna być z zakresu od 1 do 50 znaków";
                    break;
                case "P_7Z":
                    result = this.P_7Z != null && this.P_7Z.Length >= 1 && this.P_7Z.Length <= 256;
                    errorMessage = "Długość pola [FakturaFAZamowienieZamowienieWiersz].[P_7Z] powinna być z zakresu od 1 do 256 znaków";
                    break;
                case "IndeksZ":
                    result = this.IndeksZ != null && this.IndeksZ.Length >= 1 && this.IndeksZ.Length <= 50;
                    errorMessage = "Długość pola [FakturaFAZamowienieZamowienieWiersz].[IndeksZ] powinna być z zakresu od 1 do 50 znaków";
                    break;
                case "GTINZ":
                    result = this.GTINZ != null && this.GTINZ.Length >= 1 && this.GTINZ.Length <= 20;
                    errorMessage = "Długość pola [FakturaFAZamowienieZamowienieWiersz].[GTINZ] powinna być z zakresu od 1 do 20 znaków";
                    break;
                case "PKWiUZ":
                    result = this.PKWiUZ != null && this.PKWiUZ.Length >= 1 && this.PKWiUZ.Length <= 50;
                    errorMessage = "Długość pola [FakturaFAZamowienieZamowienieWiersz].[PKWiUZ] powinna być z zakresu od 1 do 50 znaków";
                    break;
                case "CNZ":
                    result = this.CNZ != null && this.CNZ.Length >= 1 && this.CNZ.Length <= 50;
                    errorMessage = "Długość pola [FakturaFAZamowienieZamowienieWiersz].[CNZ] powinna być z zakresu od 1 do 50 znaków";
                    break;
                case "PKOBZ":
                    result = this.PKOBZ != null && this.PKOBZ.Length >= 1 && this.PKOBZ.Length <= 50;
                    errorMessage = "Długość pola [FakturaFAZamowienieZamowienieWiersz].[PKOBZ] powinna być z zakresu od 1 do 50 znaków";
                    break;
                case "P_8AZ":
                    result = this.P_8AZ != null && this.P_8AZ.Length >= 1 && this.P_8AZ.Length <= 256;
                    errorMessage = "Długość pola [FakturaFAZamowienieZamowienieWiersz].[P_8AZ] powinna być z zakresu od 1 do 256 znaków";
                    break;
                case "P_8BZ":
                    result = ValidationHelper.MatchXsdPattern(this.P_8BZ.ToString(System.Globalization.CultureInfo.InvariantCulture), "-?([1-9]\\d{0,15}|0)(\\.\\d{1,6})?");
                    errorMessage = "Wartość pola [FakturaFAZamowienieZamowienieWiersz].[P_8BZ] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\\d{0,15}|0)(\\.\\d{1,6})?";
                    break;
                case "P_9AZ":
                    result = ValidationHelper.MatchXsdPattern(this.P_9AZ.ToString(), "-?([1-9]\\d{0,13}|0)(\\.\\d{1,8})?");
                    errorMessage = "Wartość pola [FakturaFAZamowienieZamowienieWiersz].[P_9AZ] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\\d{0,13}|0)(\\.\\d{1,8})?";
                    break;
                case "P_11NettoZ":
                    result = ValidationHelper.MatchXsdPattern(this.P_11NettoZ.ToString(System.Globalization.CultureInfo.InvariantCulture), "-?([1-9]\\d{0,15}|0)(\\.\\d{1,2})?");
                    errorMessage = "Wartość pola [FakturaFAZamowienieZamowienieWiersz].[P_11NettoZ] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\\d{0,15}|0)(\\.\\d{1,2})?";
                    break;
                case "P_11VatZ":
                    result = ValidationHelper.MatchXsdPattern(this.P_11VatZ.ToString(System.Globalization.CultureInfo.InvariantCulture), "-?([1-9]\\d{0,15}|0)(\\.\\d{1,2})?");
                    errorMessage = "Wartość pola [FakturaFAZamowienieZamowienieWiersz].[P_11VatZ] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\\d{0,15}|0)(\\.\\d{1,2})?";
                    break;
                case "P_12Z_XII":
                    result = this.P_12Z_XII >= 0m && this.P_12Z_XII <= 100m;
                    errorMessage = "Wartość pola [FakturaFAZamowienieZamowienieWiersz].[P_12Z_XII] powinna być z zakresu od 0 do 100";
                    break;
                case "KwotaAkcyzyZ":
                    result = ValidationHelper.MatchXsdPattern(this.KwotaAkcyzyZ.ToString(System.Globalization.CultureInfo.InvariantCulture), "-?([1-9]\\d{0,15}|0)(\\.\\d{1,2})?");
                    errorMessage = "Wartość pola [FakturaFAZamowienieZamowienieWiersz].[KwotaAkcyzyZ] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\\d{0,15}|0)(\\.\\d{1,2})?";
                    break;
                default:
                    result = true;
                    errorMessage = null;
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Kolejny numer wiersza zamówienia lub umowy
        /// </summary>
        [HelpInfo("Kolejny numer wiersza zamówienia lub umowy")]
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string NrWierszaZam
        {
            get
            {
                return this.nrWierszaZamField;
            }
            set
            {
                this.nrWierszaZamField = value;
            }
        }
        
        /// <summary>
        /// Uniwersalny unikalny numer wiersza zamówienia lub umowy
        /// </summary>
        [HelpInfo("Uniwersalny unikalny numer wiersza zamówienia lub umowy")]
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string UU_IDZ
        {
            get
            {
                return this.uU_IDZField;
            }
            set
            {
                this.uU_IDZField = value;
                this.uU_IDZFieldSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UU_IDZSpecified
        {
            get
            {
                return this.uU_IDZFieldSpecified;
            }
            set
            {
                this.uU_IDZFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Nazwa (rodzaj) towaru lub usługi
        /// </summary>
        [HelpInfo("Nazwa (rodzaj) towaru lub usługi")]
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string P_7Z
        {
            get
            {
                return this.p_7ZField;
            }
            set
            {
                this.p_7ZField = value;
                this.p_7ZFieldSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_7ZSpecified
        {
            get
            {
                return this.p_7ZFieldSpecified;
            }
            set
            {
                this.p_7ZFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Pole przeznaczone do wpisania wewnętrznego kodu towaru lub usługi nadanego
        /// przez podatnika albo dodatkowego opisu
        /// </summary>
        [HelpInfo("Pole przeznaczone do wpisania wewnętrznego kodu towaru lub usługi nadanego przez podatnika albo dodatkowego opisu")]
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string IndeksZ
        {
            get
            {
                return this.indeksZField;
            }
            set
            {
                this.indeksZField = value;
                this.indeksZFieldSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IndeksZSpecified
        {
            get
            {
                return this.indeksZFieldSpecified;
            }
            set
            {
                this.indeksZFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Globalny numer jednostki handlowej
        /// </summary>
        [HelpInfo("Globalny numer jednostki handlowej")]
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string GTINZ
        {
            get
            {
                return this.gTINZField;
            }
            set
            {
                this.gTINZField = value;
                this.gTINZFieldSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GTINZSpecified
        {
            get
            {
                return this.gTINZFieldSpecified;
            }
            set
            {
                this.gTINZFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Symbol Polskiej Klasyfikacji Wyrobów i Usług
        /// </summary>
        [HelpInfo("Symbol Polskiej Klasyfikacji Wyrobów i Usług")]
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string PKWiUZ
        {
            get
            {
                return this.pKWiUZField;
            }
            set
            {
                this.pKWiUZField = value;
                this.pKWiUZFieldSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PKWiUZSpecified
        {
            get
            {
                return this.pKWiUZFieldSpecified;
            }
            set
            {
                this.pKWiUZFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Symbol Nomenklatury Scalonej
        /// </summary>
        [HelpInfo("Symbol Nomenklatury Scalonej")]
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string CNZ
        {
            get
            {
                return this.cNZField;
            }
            set
            {
                this.cNZField = value;
                this.cNZFieldSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CNZSpecified
        {
            get
            {
                return this.cNZFieldSpecified;
            }
            set
            {
                this.cNZFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Symbol Polskiej Klasyfikacji Obiektów Budowlanych
        /// </summary>
        [HelpInfo("Symbol Polskiej Klasyfikacji Obiektów Budowlanych")]
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string PKOBZ
        {
            get
            {
                return this.pKOBZField;
            }
            set
            {
                this.pKOBZField = value;
                this.pKOBZFieldSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PKOBZSpecified
        {
            get
            {
                return this.pKOBZFieldSpecified;
            }
            set
            {
                this.pKOBZFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Miara zamówionego towaru lub zakres usługi
        /// </summary>
        [HelpInfo("Miara zamówionego towaru lub zakres usługi")]
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string P_8AZ
        {
            get
            {
                return this.p_8AZField;
            }
            set
            {
                this.p_8AZField = value;
                this.p_8AZFieldSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_8AZSpecified
        {
            get
            {
                return this.p_8AZFieldSpecified;
            }
            set
            {
                this.p_8AZFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Ilość zamówionego towaru lub zakres usługi
        /// </summary>
        [HelpInfo("Ilość zamówionego towaru lub zakres usługi")]
        public decimal P_8BZ
        {
            get
            {
                return this.p_8BZField;
            }
            set
            {
                this.p_8BZField = value;
                this.p_8BZFieldSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_8BZSpecified
        {
            get
            {
                return this.p_8BZFieldSpecified;
            }
            set
            {
                this.p_8BZFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Cena jednostkowa netto
        /// </summary>
        [HelpInfo("Cena jednostkowa netto")]
        public decimal P_9AZ
        {
            get
            {
                return this.p_9AZField;
            }
            set
            {
                this.p_9AZField = value;
                this.p_9AZFieldSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_9AZSpecified
        {
            get
            {
                return this.p_9AZFieldSpecified;
            }
            set
            {
                this.p_9AZFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Wartość zamówionego towaru lub usługi bez kwoty podatku
        /// </summary>
        [HelpInfo("Wartość zamówionego towaru lub usługi bez kwoty podatku")]
        public decimal P_11NettoZ
        {
            get
            {
                return this.p_11NettoZField;
            }
            set
            {
                this.p_11NettoZField = value;
                this.p_11NettoZFieldSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_11NettoZSpecified
        {
            get
            {
                return this.p_11NettoZFieldSpecified;
            }
            set
            {
                this.p_11NettoZFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Kwota podatku od zamówionego towaru lub usługi
        /// </summary>
        [HelpInfo("Kwota podatku od zamówionego towaru lub usługi")]
        public decimal P_11VatZ
        {
            get
            {
                return this.p_11VatZField;
            }
            set
            {
                this.p_11VatZField = value;
                this.p_11VatZFieldSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_11VatZSpecified
        {
            get
            {
                return this.p_11VatZFieldSpecified;
            }
            set
            {
                this.p_11VatZFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Stawka podatku
        /// </summary>
        [HelpInfo("Stawka podatku")]
        public TStawkaPodatku P_12Z
        {
            get
            {
                return this.p_12ZField;
            }
            set
            {
                this.p_12ZField = value;
                this.p_12ZFieldSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_12ZSpecified
        {
            get
            {
                return this.p_12ZFieldSpecified;
            }
            set
            {
                this.p_12ZFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Stawka podatku od wartości dodanej w przypadku, o którym mowa w dziale XII w
        /// rozdziale 6a ustawy
        /// </summary>
        [HelpInfo("Stawka podatku od wartości dodanej w przypadku, o którym mowa w dziale XII w rozdziale 6a ustawy")]
        public decimal P_12Z_XII
        {
            get
            {
                return this.p_12Z_XIIField;
            }
            set
            {
                this.p_12Z_XIIField = value;
                this.p_12Z_XIIFieldSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_12Z_XIISpecified
        {
            get
            {
                return this.p_12Z_XIIFieldSpecified;
            }
            set
            {
                this.p_12Z_XIIFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Znacznik dla towaru lub usługi wymienionych w załączniku nr 15 do ustawy -
        /// wartość "1"
        /// </summary>
        [HelpInfo("Znacznik dla towaru lub usługi wymienionych w załączniku nr 15 do ustawy - wartość \"1\"")]
        public TWybor1 P_12Z_Zal_15
        {
            get
            {
                return this.p_12Z_Zal_15Field;
            }
            set
            {
                this.p_12Z_Zal_15Field = value;
                this.p_12Z_Zal_15FieldSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_12Z_Zal_15Specified
        {
            get
            {
                return this.p_12Z_Zal_15FieldSpecified;
            }
            set
            {
                this.p_12Z_Zal_15FieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Oznaczenie dotyczące dostawy towarów i świadczenia usług
        /// </summary>
        [HelpInfo("Oznaczenie dotyczące dostawy towarów i świadczenia usług")]
        public TGTU GTUZ
        {
            get
            {
                return this.gTUZField;
            }
            set
            {
                this.gTUZField = value;
                this.gTUZFieldSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GTUZSpecified
        {
            get
            {
                return this.gTUZFieldSpecified;
            }
            set
            {
                this.gTUZFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Oznaczenia dotyczące procedur
        /// </summary>
        [HelpInfo("Oznaczenia dotyczące procedur")]
        public TOznaczenieProceduryZ ProceduraZ
        {
            get
            {
                return this.proceduraZField;
            }
            set
            {
                this.proceduraZField = value;
                this.proceduraZFieldSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProceduraZSpecified
        {
            get
            {
                return this.proceduraZFieldSpecified;
            }
            set
            {
                this.proceduraZFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Kwota podatku akcyzowego zawarta w cenie towaru
        /// </summary>
        [HelpInfo("Kwota podatku akcyzowego zawarta w cenie towaru")]
        public decimal KwotaAkcyzyZ
        {
            get
            {
                return this.kwotaAkcyzyZField;
            }
            set
            {
                this.kwotaAkcyzyZField = value;
                this.kwotaAkcyzyZFieldSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KwotaAkcyzyZSpecified
        {
            get
            {
                return this.kwotaAkcyzyZFieldSpecified;
            }
            set
            {
                this.kwotaAkcyzyZFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Znacznik stanu przed korektą w przypadku faktury korygującej fakturę dokumentującą
        /// otrzymanie zapłaty lub jej części przed dokonaniem czynności oraz fakturę wystawioną
        /// w związku z art. 106f ust. 4 ustawy (faktura korygująca fakturę zaliczkową),
        /// w przypadku gdy korekta dotyczy danych wykazanych w pozycjach zamówienia i
        /// jest dokonywana w sposób polegający na wykazaniu danych przed korektą i po korekcie
        /// jako osobnych wierszy z odrębną numeracją oraz w przypadku potwierdzania braku
        /// zmiany wartości danej pozycji
        /// </summary>
        [HelpInfo("Znacznik stanu przed korektą w przypadku faktury korygującej fakturę dokumentującą otrzymanie zapłaty lub jej części przed dokonaniem czynności oraz fakturę wystawioną w związku z art. 106f ust. 4 ustawy (faktura korygująca fakturę zaliczkową), w przypadku gdy korekta dotyczy danych wykazanych w pozycjach zamówienia i jest dokonywana w sposób polegający na wykazaniu danych przed korektą i po korekcie jako osobnych wierszy z odrębną numeracją oraz w przypadku potwierdzania braku zmiany wartości danej pozycji")]
        public TWybor1 StanPrzedZ
        {
            get
            {
                return this.stanPrzedZField;
            }
            set
            {
                this.stanPrzedZField = value;
                this.stanPrzedZFieldSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StanPrzedZSpecified
        {
            get
            {
                return this.stanPrzedZFieldSpecified;
            }
            set
            {
                this.stanPrzedZFieldSpecified = value;
            }
        }
    }

    /// <summary>
    /// Pozostałe dane na fakturze
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [HelpInfo("Pozostałe dane na fakturze")]
    public class FakturaStopka
    {
        private System.Collections.Generic.List<FakturaStopkaInformacje> informacjeField;
        
        private bool informacjeFieldSpecified;
        
        private System.Collections.Generic.List<FakturaStopkaRejestry> rejestryField;
        
        private bool rejestryFieldSpecified;
        
        public bool Validate(System.Collections.Generic.List<string> errorLogger)
        {
            System.Collections.Generic.List<string> fields = new System.Collections.Generic.List<string>() { "Informacje", "Rejestry" };
            return ValidationHelper.KSeFObjectValidate(this, fields, errorLogger);
        }
        
        private bool ValidateField(string fieldName, out string errorMessage, System.Collections.Generic.List<string> errorLogger = null)
        {
            bool result = true;
            errorMessage = null;
            if (!ValidationHelper.HasValueSet(this, fieldName, ValidationOptions.COMDoNotThrowErrors, errorLogger))
            {
                return true;
            }
            switch (fieldName)
            {
                case "Informacje":
                    result = this.Informacje != null && !this.Informacje.Any(i => i.StopkaFaktury != null && (i.StopkaFaktury.Length < 1 || i.StopkaFaktury.Length > 3500));
                    errorMessage = "Długość pola [FakturaStopka].[Informacje] powinna być z zakresu od 1 do 3500 znaków";
                    break;
                case "Rejestry":
                    result = this.Rejestry != null && this.Rejestry.Count >= 1 && this.Rejestry.Count <= 9;
                    errorMessage = "Długość pola [FakturaStopka].[Rejestry] powinna być z zakresu od 1 do 9 znaków";
                    break;
                default:
                    result = true;
                    errorMessage = null;
                    break;
            }
            return result;
        }
        
        public void RejestrAdd(FakturaStopkaRejestry rejestr)
        {
            if (this.Rejestry == null)
            {
                this.Rejestry = new System.Collections.Generic.List<FakturaStopkaRejestry>();
            }
            this.Rejestry.Add(rejestr);
        }
        
        public void RejestrAdd(string bdo = null, string krs = null, string regon = null, string pelnaNazwa = null)
        {
            if (string.IsNullOrEmpty(bdo) && string.IsNullOrEmpty(krs) && string.IsNullOrEmpty(regon) && string.IsNullOrEmpty(pelnaNazwa))
            {
                return;
            }
            FakturaStopkaRejestry rejestr = new FakturaStopkaRejestry();
            if (!string.IsNullOrEmpty(bdo)) rejestr.BDO = bdo;
            if (!string.IsNullOrEmpty(krs)) rejestr.KRS = krs;
            if (!string.IsNullOrEmpty(regon)) rejestr.REGON = regon;
            if (!string.IsNullOrEmpty(pelnaNazwa)) rejestr.PelnaNazwa = pelnaNazwa;
            this.RejestrAdd(rejestr);
        }
        
        public void RejestrAddStr(string bdo = null, string krs = null, string regon = null, string pelnaNazwa = null)
        {
            this.RejestrAdd(bdo, krs, regon, pelnaNazwa);
        }
        
        public void InformacjeAdd(FakturaStopkaInformacje fakturaStopkaInformacje)
        {
            if (this.Informacje == null)
            {
                this.Informacje = new System.Collections.Generic.List<FakturaStopkaInformacje>();
            }
            this.Informacje.Add(fakturaStopkaInformacje);
        }
        
        public void InformacjeAddStr(string informacje)
        {
            if (string.IsNullOrEmpty(informacje))
            {
                return;
            }
            FakturaStopkaInformacje stopkaInformacje = new FakturaStopkaInformacje() { StopkaFaktury = informacje };
            this.InformacjeAdd(stopkaInformacje);
        }
        
        /// <summary>
        /// Pozostałe dane
        /// </summary>
        [HelpInfo("Pozostałe dane")]
        [System.Xml.Serialization.XmlElementAttribute("Informacje")]
        public System.Collections.Generic.List<FakturaStopkaInformacje> Informacje
        {
            get
            {
                if (this.informacjeField == null && !ValidationOptions.SuspendLazyObjectInitialization)
                {
                    this.informacjeField = new System.Collections.Generic.List<FakturaStopkaInformacje>();
                    this.informacjeFieldSpecified = true;
                }
                return this.informacjeField;
            }
            set
            {
                this.informacjeField = value;
                this.informacjeFieldSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InformacjeSpecified
        {
            get
            {
                return this.informacjeFieldSpecified;
            }
            set
            {
                this.informacjeFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Numery podmiotu lub grupy podmiotów w innych rejestrach i bazach danych
        /// </summary>
        [HelpInfo("Numery podmiotu lub grupy podmiotów w innych rejestrach i bazach danych")]
        [System.Xml.Serialization.XmlElementAttribute("Rejestry")]
        public System.Collections.Generic.List<FakturaStopkaRejestry> Rejestry
        {
            get
            {
                if (this.rejestryField == null && !ValidationOptions.SuspendLazyObjectInitialization)
                {
                    this.rejestryField = new System.Collections.Generic.List<FakturaStopkaRejestry>();
                    this.rejestryFieldSpecified = true;
                }
                return this.rejestryField;
            }
            set
            {
                this.rejestryField = value;
                this.rejestryFieldSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RejestrySpecified
        {
            get
            {
                return this.rejestryFieldSpecified;
            }
            set
            {
                this.rejestryFieldSpecified = value;
            }
        }
    }

    /// <summary>
    /// Pozostałe dane
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [HelpInfo("Pozostałe dane")]
    public class FakturaStopkaInformacje
    {
        private string stopkaFakturyField;
        
        private bool stopkaFakturyFieldSpecified;
        
        public bool Validate(System.Collections.Generic.List<string> errorLogger)
        {
            System.Collections.Generic.List<string> fields = new System.Collections.Generic.List<string>() { "StopkaFaktury" };
            return ValidationHelper.KSeFObjectValidate(this, fields, errorLogger);
        }
        
        private bool ValidateField(string fieldName, out string errorMessage, System.Collections.Generic.List<string> errorLogger = null)
        {
            bool result = true;
            errorMessage = null;
            if (!ValidationHelper.HasValueSet(this, fieldName, ValidationOptions.COMDoNotThrowErrors, errorLogger))
            {
                return true;
            }
            if (fieldName == "StopkaFaktury")
            {
                result = this.StopkaFaktury != null && this.StopkaFaktury.Length >= 1 && this.StopkaFaktury.Length <= 3500;
                errorMessage = "Długość pola [FakturaStopkaInformacje].[StopkaFaktury] powinna być z zakresu od 1 do 3500 znaków";
            }
            else
            {
                result = true;
                errorMessage = null;
            }
            return result;
        }
        
        /// <summary>
        /// Stopka faktury
        /// </summary>
        [HelpInfo("Stopka faktury")]
        public string StopkaFaktury
        {
            get
            {
                return this.stopkaFakturyField;
            }
            set
            {
                this.stopkaFakturyField = value;
                this.stopkaFakturyFieldSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StopkaFakturySpecified
        {
            get
            {
                return this.stopkaFakturyFieldSpecified;
            }
            set
            {
                this.stopkaFakturyFieldSpecified = value;
            }
        }
    }

    /// <summary>
    /// Numery podmiotu lub grupy podmiotów w innych rejestrach i bazach danych
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [HelpInfo("Numery podmiotu lub grupy podmiotów w innych rejestrach i bazach danych")]
    public class FakturaStopkaRejestry
    {
        
        private string pelnaNazwaField;
        
        private bool pelnaNazwaFieldSpecified;
        
        private string kRSField;
        
        private bool kRSFieldSpecified;
        
        private string rEGONField;
        
        private bool rEGONFieldSpecified;
        
        private string bDOField;
        
        private bool bDOFieldSpecified;
        
        public bool Validate(System.Collections.Generic.List<string> errorLogger)
        {
            System.Collections.Generic.List<string> fields = new System.Collections.Generic.List<string>() { "PelnaNazwa", "KRS", "REGON", "BDO" };
            return ValidationHelper.KSeFObjectValidate(this, fields, errorLogger);
        }
        
        private bool ValidateField(string fieldName, out string errorMessage, System.Collections.Generic.List<string> errorLogger = null)
        {
            bool result = true;
            errorMessage = null;
            if (!ValidationHelper.HasValueSet(this, fieldName, ValidationOptions.COMDoNotThrowErrors, errorLogger))
            {
                return true;
            }
            switch (fieldName)
            {
                case "PelnaNazwa":
                    result = this.PelnaNazwa != null && this.PelnaNazwa.Length >= 1 && this.PelnaNazwa.Length <= 256;
                    errorMessage = "Długość pola [FakturaStopkaRejestry].[PelnaNazwa] powinna być z zakresu od 1 do 256 znaków";
                    break;
                case "KRS":
                    result = ValidationHelper.MatchXsdPattern(this.KRS.ToString(), "\\d{10}");
                    errorMessage = "Wartość pola [FakturaStopkaRejestry].[KRS] musi być zgodna ze wzorcem zgodna ze wzorcem \\d{10}";
                    break;
                case "REGON":
                    result = ValidationHelper.MatchXsdPattern(this.REGON.ToString(), "\\d{9}") || ValidationHelper.MatchXsdPattern(this.REGON.ToString(), "\\d{14}");
                    errorMessage = "Wartość pola [FakturaStopkaRejestry].[REGON] musi być zgodna ze wzorcem zgodna ze wzorcem \\d{9}  lub zgodna ze wzorcem \\d{14}";
                    break;
                case "BDO":
                    result = this.BDO != null && this.BDO.Length >= 1 && this.BDO.Length <= 9;
                    errorMessage = "Długość pola [FakturaStopkaRejestry].[BDO] powinna być z zakresu od 1 do 9 znaków";
                    break;
                default:
                    result = true;
                    errorMessage = null;
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Pełna nazwa
        /// </summary>
        [HelpInfo("Pełna nazwa")]
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string PelnaNazwa
        {
            get
            {
                return this.pelnaNazwaField;
            }
            set
            {
                this.pelnaNazwaField = value;
                this.pelnaNazwaFieldSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PelnaNazwaSpecified
        {
            get
            {
                return this.pelnaNazwaFieldSpecified;
            }
            set
            {
                this.pelnaNazwaFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// KRS
        /// </summary>
        [HelpInfo("KRS")]
        public string KRS
        {
            get
            {
                return this.kRSField;
            }
            set
            {
                this.kRSField = value;
                this.kRSFieldSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KRSSpecified
        {
            get
            {
                return this.kRSFieldSpecified;
            }
            set
            {
                this.kRSFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// REGON
        /// </summary>
        [HelpInfo("REGON")]
        public string REGON
        {
            get
            {
                return this.rEGONField;
            }
            set
            {
                this.rEGONField = value;
                this.rEGONFieldSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool REGONSpecified
        {
            get
            {
                return this.rEGONFieldSpecified;
            }
            set
            {
                this.rEGONFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// BDO
        /// </summary>
        [HelpInfo("BDO")]
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string BDO
        {
            get
            {
                return this.bDOField;
            }
            set
            {
                this.bDOField = value;
                this.bDOFieldSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BDOSpecified
        {
            get
            {
                return this.bDOFieldSpecified;
            }
            set
            {
                this.bDOFieldSpecified = value;
            }
        }
    }
}
#pragma warning restore
