using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.CodeDom.Compiler;

namespace Talberix.KSeF.FA2
{
    using System.Xml.Schema;
    using System.Xml;
    using Talberix.KSeF.Extensions;

    /// Rachunek bankowy
    [Serializable]
    [HelpInfo("Informacje o rachunku")]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://crd.gov.pl/wzor/2023/06/29/12648/")]
    public class TRachunekBankowy
    {

        /// Pełny numer rachunku
        private string nrRBField;

        /// Kod SWIFT
        private string sWIFTField;

        private bool sWIFTFieldSpecified;

        /// Rachunek własny
        private TRachunekWlasnyBanku rachunekWlasnyBankuField;

        private bool rachunekWlasnyBankuFieldSpecified;

        /// Nazwa
        private string nazwaBankuField;

        private bool nazwaBankuFieldSpecified;

        /// Opis rachunku
        private string opisRachunkuField;

        private bool opisRachunkuFieldSpecified;

        [XmlIgnore()]
        public bool SWIFTSpecified
        {
            get { return this.sWIFTFieldSpecified; }
            set { this.sWIFTFieldSpecified = value; }
        }

        [XmlIgnore()]
        public bool NazwaBankuSpecified
        {
            get { return this.nazwaBankuFieldSpecified; }
            set { this.nazwaBankuFieldSpecified = value; }
        }

        [XmlIgnore()]
        public bool OpisRachunkuSpecified
        {
            get { return this.opisRachunkuFieldSpecified; }
            set { this.opisRachunkuFieldSpecified = value; }
        }

        [HelpInfo("Pełny numer rachunku")]
        public string NrRB
        {
            get
            {
                return this.nrRBField;
            }
            set
            {
                this.nrRBField = value;
            }
        }

        [HelpInfo("Kod SWIFT")]
        public string SWIFT
        {
            get
            {
                return this.sWIFTField;
            }
            set
            {
                this.sWIFTField = value;
                this.sWIFTFieldSpecified = true;
            }
        }

        [HelpInfo("Rachunek własny")]
        public TRachunekWlasnyBanku RachunekWlasnyBanku
        {
            get
            {
                return this.rachunekWlasnyBankuField;
            }
            set
            {
                this.rachunekWlasnyBankuField = value;
                this.rachunekWlasnyBankuFieldSpecified = true;
            }
        }

        [XmlIgnore()]
        public bool RachunekWlasnyBankuSpecified
        {
            get { return this.rachunekWlasnyBankuFieldSpecified; }
            set { this.rachunekWlasnyBankuFieldSpecified = value; }
        }

        [HelpInfo("Nazwa")]
        [XmlElement(DataType = "token")]
        public string NazwaBanku {
            get {
                return this.nazwaBankuField;
            }
            set {
                this.nazwaBankuField = value;
                this.nazwaBankuFieldSpecified = true;
            }
        }

        [HelpInfo("Opis rachunku")]
        [XmlElement(DataType = "token")]
        public string OpisRachunku {
            get {
                return this.opisRachunkuField;
            }
            set {
                this.opisRachunkuField = value;
                this.opisRachunkuFieldSpecified = true;
            }
        }
        public bool Validate(List<string> errorLogger)
        {
            List<string> FieldNames = new List<string> { "NrRB"
            , "SWIFT"
            , "NazwaBanku"
            , "OpisRachunku"
            };
                 return ValidationHelper.KSeFObjectValidate(this, FieldNames, errorLogger);
        }
        bool ValidateField(string fieldName, out string errorMessage, List<string>  errorLogger = null)
        {
             bool result = true;
             errorMessage = null;
             if(!ValidationHelper.HasValueSet(this, fieldName, ValidationOptions.COMDoNotThrowErrors,errorLogger))                        {
                 return true;
             }
                switch (fieldName)
                {
                case "NrRB":
                 result = ValidationHelper.MatchXsdPattern(this.NrRB.ToString(), "[0-9A-Z]{10,32}");
                 errorMessage = "Wartość pola [TRachunekBankowy].[NrRB] musi być zgodna ze wzorcem zgodna ze wzorcem [0-9A-Z]{10,32}";

                     break;
                case "SWIFT":
                 result = ValidationHelper.MatchXsdPattern(this.SWIFT.ToString(), "[A-Z]{6}[A-Z0-9]{2}([A-Z0-9]{3}){0,1}");
                 errorMessage = "Wartość pola [TRachunekBankowy].[SWIFT] musi być zgodna ze wzorcem zgodna ze wzorcem [A-Z]{6}[A-Z0-9]{2}([A-Z0-9]{3}){0,1}";

                     break;
                case "NazwaBanku":
                 result = this.NazwaBanku != null && this.NazwaBanku.Length >= 1 && !(this.NazwaBanku.Length > 256);
                 errorMessage = "Długość pola [TRachunekBankowy].[NazwaBanku] powinna być z zakresu od 1 do 256 znaków";

                     break;
                case "OpisRachunku":
                 result = this.OpisRachunku != null && this.OpisRachunku.Length >= 1 && !(this.OpisRachunku.Length > 256);
                 errorMessage = "Długość pola [TRachunekBankowy].[OpisRachunku] powinna być z zakresu od 1 do 256 znaków";

                     break;
                default:
                     result = true;
                     errorMessage = null;
                     break;
                }
                return result;
        }
    }

    /// Typ złożony, klucz-wartość
    [Serializable()]
    [HelpInfo("Typ złożony, klucz-wartość")]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://crd.gov.pl/wzor/2023/06/29/12648/")]
    public class TKluczWartosc
    {

        /// Numer wiersza podany w polu NrWierszaFa lub NrWierszaZam, jeśli informacja odnosi się wyłącznie do danej pozycji faktury
        private string nrWierszaField;

        private bool nrWierszaFieldSpecified;

        /// Klucz
        private string kluczField;

        /// Wartość
        private string wartoscField;


        [XmlIgnore()]
        public bool NrWierszaSpecified
        {
            get { return this.nrWierszaFieldSpecified; }
            set { this.nrWierszaFieldSpecified = value; }
        }

        [HelpInfo("Numer wiersza podany w polu NrWierszaFa lub NrWierszaZam, jeśli informacja odnosi się wyłącznie do danej pozycji faktury")]
        [XmlElement(DataType = "nonNegativeInteger")]
        public string NrWiersza {
            get {
                return this.nrWierszaField;
            }
            set {
                this.nrWierszaField = value;
                this.nrWierszaFieldSpecified = true;
            }
        }

        [HelpInfo("Klucz")]
        [XmlElement(DataType = "token")]
        public string Klucz {
            get {
                return this.kluczField;
            }
            set {
                this.kluczField = value;
            }
        }

        [HelpInfo("Wartość")]
        [XmlElement(DataType = "token")]
        public string Wartosc {
            get {
                return this.wartoscField;
            }
            set {
                this.wartoscField = value;
            }
        }
        public bool Validate(List<string> errorLogger)
        {
            List<string> FieldNames = new List<string> { "Klucz"
            , "Wartosc"
            };
                 return ValidationHelper.KSeFObjectValidate(this, FieldNames, errorLogger);
        }
        bool ValidateField(string fieldName, out string errorMessage, List<string>  errorLogger = null)
        {
             bool result = true;
             errorMessage = null;
             if(!ValidationHelper.HasValueSet(this, fieldName, ValidationOptions.COMDoNotThrowErrors,errorLogger))                        {
                 return true;
             }
                switch (fieldName)
                {
                case "Klucz":
                 result = this.Klucz != null && this.Klucz.Length >= 1 && !(this.Klucz.Length > 256);
                 errorMessage = "Długość pola [TKluczWartosc].[Klucz] powinna być z zakresu od 1 do 256 znaków";

                     break;
                case "Wartosc":
                 result = this.Wartosc != null && this.Wartosc.Length >= 1 && !(this.Wartosc.Length > 256);
                 errorMessage = "Długość pola [TKluczWartosc].[Wartosc] powinna być z zakresu od 1 do 256 znaków";

                     break;
                default:
                     result = true;
                     errorMessage = null;
                     break;
                }
                return result;
        }
    }

    /// Zestaw danych identyfikacyjnych oraz danych adresowych podmiotów trzecich
    [Serializable()]
    [HelpInfo("Zestaw danych identyfikacyjnych oraz danych adresowych podmiotów trzecich")]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://crd.gov.pl/wzor/2023/06/29/12648/")]
    public class TPodmiot3 : TPodmiot2
    {
        public TPodmiot3 () : base()
        {}

        /// Wewnętrzny numer identyfikujący
        private string IDWewField;


        [XmlIgnore()]
        public bool IDWewSpecified
        {
            get;
            set;
        }

        public string IDWew {
            get {
                return this.IDWewField;
            }
            set {
                this.IDWewField = value;
                this.IDWewSpecified = true;
            }
        }
        public override bool Validate(List<string> errorLogger)
        {
            bool bResult = base.Validate(errorLogger);
            List<string> FieldNames = new List<string> { "IDWew"
            };
                 return ValidationHelper.KSeFObjectValidate(this, FieldNames, errorLogger) && bResult;
        }
        protected override bool ValidateField(string fieldName, out string errorMessage, List<string>  errorLogger = null)
        {
             bool result = true;
             errorMessage = null;
             if(!ValidationHelper.HasValueSet(this, fieldName, ValidationOptions.COMDoNotThrowErrors,errorLogger))                        {
                 return true;
             }
                switch (fieldName)
                {
                case "IDWew":
                 result = true;

                     break;
                default:
                     result = true;
                     errorMessage = null;
                     break;
                }
                return result;
        }
    }

    /// Zestaw danych identyfikacyjnych oraz danych adresowych podatnika
    [Serializable()]
    [HelpInfo("Zestaw danych identyfikacyjnych oraz danych adresowych podatnika")]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://crd.gov.pl/wzor/2023/06/29/12648/")]
    public class TPodmiot1
    {

        /// Identyfikator podatkowy NIP
        private string nIPField;

        /// Imię i nazwisko lub nazwa
        private string nazwaField;

        [HelpInfo("Identyfikator podatkowy NIP")]
        public string NIP {
            get {
                return this.nIPField;
            }
            set {
                this.nIPField = value;
            }
        }

        [HelpInfo("Imię i nazwisko lub nazwa")]
        [XmlElement(DataType = "token")]
        public string Nazwa {
            get {
                return this.nazwaField;
            }
            set {
                this.nazwaField = value;
            }
        }
        public bool Validate(List<string> errorLogger)
        {
            List<string> FieldNames = new List<string> { "NIP"
            , "Nazwa"
            };
                 return ValidationHelper.KSeFObjectValidate(this, FieldNames, errorLogger);
        }
        bool ValidateField(string fieldName, out string errorMessage, List<string>  errorLogger = null)
        {
             bool result = true;
             errorMessage = null;
             if(!ValidationHelper.HasValueSet(this, fieldName, ValidationOptions.COMDoNotThrowErrors,errorLogger))                        {
                 return true;
             }
                switch (fieldName)
                {
                case "NIP":
                 result = ValidationHelper.MatchXsdPattern(this.NIP.ToString(), "[1-9]((\\d[1-9])|([1-9]\\d))\\d{7}");
                 errorMessage = "Wartość pola [TPodmiot1].[NIP] musi być zgodna ze wzorcem zgodna ze wzorcem [1-9]((\\d[1-9])|([1-9]\\d))\\d{7}";

                     break;
                case "Nazwa":
                 result = this.Nazwa != null && this.Nazwa.Length >= 1 && !(this.Nazwa.Length > 512);
                 errorMessage = "Długość pola [TPodmiot1].[Nazwa] powinna być z zakresu od 1 do 512 znaków";

                     break;
                default:
                     result = true;
                     errorMessage = null;
                     break;
                }
                return result;
        }
    }

    /// Zestaw danych identyfikacyjnych oraz danych adresowych nabywcy
    [Serializable()]
    [HelpInfo("Zestaw danych identyfikacyjnych oraz danych adresowych nabywcy")]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://crd.gov.pl/wzor/2023/06/29/12648/")]
    public class TPodmiot2
    {

        /// Nie podaje NIP i pozostałych identyfikatorów
        private TWybor1 BrakIDField;

        private TKodKraju KodKrajuField;

        /// Kod kraju wstanowiony zgodnie z normą EN ISO 3166-1 na potrzeby systemu podatku VAT dla podmiotu unijnego (UE)
        private TKodyKrajowUE KodUEField;

        /// Polski NIP nabywcy. Sam ciąg cyfr, tylko dla podmiotów posiadających NIP w Polsce
        private string NIPField;

        /// Identyfikator równoważny NIP w kraju nabywcy
        private string NrIDField;

        /// Unijny numer VAT
        private string NrVatUEField;

        private object itemsField;

        private WyborWybranaIdentyfikacja itemsElementNameField;

        /// Imię i nazwisko lub nazwa
        private string nazwaField;

        private bool nazwaFieldSpecified;

        [XmlIgnore()]
        public bool BrakIDSpecified
        {
            get;
            set;
        }

        public TWybor1 BrakID {
            get {
                return this.BrakIDField;
            }
            set {
                this.BrakIDField = value;
                this.BrakIDSpecified = true;
            }
        }

        [XmlIgnore()]
        public bool KodKrajuSpecified
        {
            get;
            set;
        }

        public TKodKraju KodKraju {
            get {
                return this.KodKrajuField;
            }
            set {
                this.KodKrajuField = value;
                this.KodKrajuSpecified = true;
            }
        }

        [XmlIgnore()]
        public bool KodUESpecified
        {
            get;
            set;
        }

        public TKodyKrajowUE KodUE {
            get {
                return this.KodUEField;
            }
            set {
                this.KodUEField = value;
                this.KodUESpecified = true;
            }
        }

        [XmlIgnore()]
        public bool NIPSpecified
        {
            get;
            set;
        }

        public string NIP {
            get {
                return this.NIPField;
            }
            set {
                this.NIPField = value;
                this.NIPSpecified = true;
            }
        }

        [XmlIgnore()]
        public bool NrIDSpecified
        {
            get;
            set;
        }

        public string NrID {
            get {
                return this.NrIDField;
            }
            set {
                this.NrIDField = value;
                this.NrIDSpecified = true;
            }
        }

        [XmlIgnore()]
        public bool NrVatUESpecified
        {
            get;
            set;
        }

        public string NrVatUE {
            get {
                return this.NrVatUEField;
            }
            set {
                this.NrVatUEField = value;
                this.NrVatUESpecified = true;
            }
        }

        [XmlIgnore()]
        public bool NazwaSpecified
        {
            get { return this.nazwaFieldSpecified; }
            set { this.nazwaFieldSpecified = value; }
        }

        public object Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        [XmlElement("WybranaIdentyfikacja")]
        [XmlIgnore()]
        public WyborWybranaIdentyfikacja WybranaIdentyfikacja {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
                Utilities.SetRelatedFieldsFromEnum(this, (Enum)value);
            }
        }

        [HelpInfo("Imię i nazwisko lub nazwa")]
        [XmlElement(DataType = "token")]
        public string Nazwa {
            get {
                return this.nazwaField;
            }
            set {
                this.nazwaField = value;
                this.nazwaFieldSpecified = true;
            }
        }
        public virtual bool Validate(List<string> errorLogger)
        {
            List<string> FieldNames = new List<string> { "Nazwa"
            , "KodUE"
            , "NrVatUE"
            , "NIP"
            , "BrakID"
            , "NrID"
            };
                 return ValidationHelper.KSeFObjectValidate(this, FieldNames, errorLogger);
        }
        protected virtual bool ValidateField(string fieldName, out string errorMessage, List<string>  errorLogger = null)
        {
             bool result = true;
             errorMessage = null;
             if(!ValidationHelper.HasValueSet(this, fieldName, ValidationOptions.COMDoNotThrowErrors,errorLogger))                        {
                 return true;
             }
                switch (fieldName)
                {
                case "Nazwa":
                 result = this.Nazwa != null && this.Nazwa.Length >= 1 && !(this.Nazwa.Length > 512);
                 errorMessage = "Długość pola [TPodmiot2].[Nazwa] powinna być z zakresu od 1 do 512 znaków";

                     break;
                case "KodUE":
                 errorMessage = "W wypadku podmiotu UE oba pola [KodUE] i [NrVatUE] muszą być wypełnione";

                     result = this.NrVatUESpecified == this.KodUESpecified;
                     break;
                case "NrVatUE":
                 errorMessage = "W wypadku podmiotu UE oba pola [KodUE] i [NrVatUE] muszą być wypełnione";

                     result = this.NrVatUESpecified == this.KodUESpecified;
                     break;
                case "NIP":
                 errorMessage = "Jeśli podany jest polski numer NIP żaden inny identyfikator podatkowy nie może być wypełniony";

                     result = this.NIPSpecified == false || !(this.NrVatUESpecified || this.KodUESpecified || this.NrIDSpecified || this.KodKrajuSpecified || this.BrakIDSpecified);
                     break;
                case "BrakID":
                     errorMessage = "Zaznaczono BrakID, ale podano inny identyfikator podatkowy";

                     result = this.BrakIDSpecified == false || !(this.NrVatUESpecified || this.KodUESpecified || this.NrIDSpecified || this.KodKrajuSpecified || this.NIPSpecified);
                     break;
                case "NrID":
                     errorMessage = "Zaznaczono NrID, ale podano inny identyfikator podatkowy";

                     result = this.NrIDSpecified == false || !(this.NrVatUESpecified || this.KodUESpecified || this.BrakIDSpecified || this.NIPSpecified);
                     break;
                default:
                     result = true;
                     errorMessage = null;
                     break;
                }
                return result;
        }
    }

    /// Dane nabywcy
    [Serializable()]
    [HelpInfo("Dane nabywcy")]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://crd.gov.pl/wzor/2023/06/29/12648/")]
    public class FakturaPodmiot2
    {

        /// Numer EORI nabywcy towarów
        private string nrEORIField;

        private bool nrEORIFieldSpecified;

        /// Dane identyfikujące nabywcę
        private TPodmiot2 daneIdentyfikacyjneField;

        /// Adres nabywcy. Pola opcjonalne dla przypadków określonych w art. 106e ust. 5 pkt 3 ustawy
        private TAdres adresField;

        private bool adresFieldSpecified;

        /// Adres korespondencyjny nabywcy
        private TAdres adresKorespField;

        private bool adresKorespFieldSpecified;

        /// Dane kontaktowe nabywcy
        private List<FakturaPodmiot2DaneKontaktowe> daneKontaktoweField;

        private bool daneKontaktoweFieldSpecified;

        /// Numer klienta dla przypadków, w których nabywca posługuje się nim w umowie lub zamówieniu
        private string nrKlientaField;

        private bool nrKlientaFieldSpecified;

        /// Unikalny klucz powiązania danych nabywcy na fakturach korygujących, w przypadku gdy dane nabywcy na fakturze korygującej zmieniły się w stosunku do danych na fakturze korygowanej
        private string iDNabywcyField;

        private bool iDNabywcyFieldSpecified;

        [XmlIgnore()]
        public bool NrEORISpecified
        {
            get { return this.nrEORIFieldSpecified; }
            set { this.nrEORIFieldSpecified = value; }
        }

        [XmlIgnore()]
        public bool AdresSpecified
        {
            get { return this.adresFieldSpecified; }
            set { this.adresFieldSpecified = value; }
        }

        [XmlIgnore()]
        public bool AdresKorespSpecified
        {
            get { return this.adresKorespFieldSpecified; }
            set { this.adresKorespFieldSpecified = value; }
        }

        [XmlIgnore()]
        public bool DaneKontaktoweSpecified
        {
            get { return this.daneKontaktoweFieldSpecified || (this.daneKontaktoweField != null && this.daneKontaktoweField.Count > 0); }
            set { this.daneKontaktoweFieldSpecified = value; }
        }

        [XmlIgnore()]
        public bool NrKlientaSpecified
        {
            get { return this.nrKlientaFieldSpecified; }
            set { this.nrKlientaFieldSpecified = value; }
        }

        [XmlIgnore()]
        public bool IDNabywcySpecified
        {
            get { return this.iDNabywcyFieldSpecified; }
            set { this.iDNabywcyFieldSpecified = value; }
        }

        [HelpInfo("Numer EORI nabywcy towarów")]
        [XmlElement(DataType = "token")]
        public string NrEORI {
            get {
                return this.nrEORIField;
            }
            set {
                this.nrEORIField = value;
                this.nrEORIFieldSpecified = true;
            }
        }

        [HelpInfo("Dane identyfikujące nabywcę")]
        public TPodmiot2 DaneIdentyfikacyjne {
            get {
                if ((this.daneIdentyfikacyjneField == null && !ValidationOptions.SuspendLazyObjectInitialization))
                    this.daneIdentyfikacyjneField = new TPodmiot2 ();
                return this.daneIdentyfikacyjneField;
            }
            set {
                this.daneIdentyfikacyjneField = value;
            }
        }

        [HelpInfo("Adres nabywcy. Pola opcjonalne dla przypadków określonych w art. 106e ust. 5 pkt 3 ustawy")]
        public TAdres Adres {
            get {
                if ((this.adresField == null && !ValidationOptions.SuspendLazyObjectInitialization))
                    this.adresField = new TAdres ();
                return this.adresField;
            }
            set {
                this.adresField = value;
                this.adresFieldSpecified = true;
            }
        }

        [HelpInfo("Adres korespondencyjny nabywcy")]
        public TAdres AdresKoresp {
            get {
                if ((this.adresKorespField == null && !ValidationOptions.SuspendLazyObjectInitialization))
                    this.adresKorespField = new TAdres ();
                return this.adresKorespField;
            }
            set {
                this.adresKorespField = value;
                this.adresKorespFieldSpecified = true;
            }
        }

        [HelpInfo("Dane kontaktowe nabywcy")]
        [XmlElement("DaneKontaktowe")]
        public List<FakturaPodmiot2DaneKontaktowe> DaneKontaktowe {
            get {
                if ((this.daneKontaktoweField == null && !ValidationOptions.SuspendLazyObjectInitialization))
                    this.daneKontaktoweField = new List<FakturaPodmiot2DaneKontaktowe>();
                return this.daneKontaktoweField;
            }
            set {
                this.daneKontaktoweField = value;
                this.daneKontaktoweFieldSpecified = true;
            }
        }

        [HelpInfo("Numer klienta dla przypadków, w których nabywca posługuje się nim w umowie lub zamówieniu")]
        [XmlElement(DataType = "token")]
        public string NrKlienta {
            get {
                return this.nrKlientaField;
            }
            set {
                this.nrKlientaField = value;
                this.nrKlientaFieldSpecified = true;
            }
        }

        [HelpInfo("Unikalny klucz powiązania danych nabywcy na fakturach korygujących, w przypadku gdy dane nabywcy na fakturze korygującej zmieniły się w stosunku do danych na fakturze korygowanej")]
        [XmlElement(DataType = "token")]
        public string IDNabywcy {
            get {
                return this.iDNabywcyField;
            }
            set {
                this.iDNabywcyField = value;
                this.iDNabywcyFieldSpecified = true;
            }
        }
        public bool Validate(List<string> errorLogger)
        {
            List<string> FieldNames = new List<string> { "NrEORI"
            , "DaneIdentyfikacyjne"
            , "NrKlienta"
            , "IDNabywcy"
            };
                 return ValidationHelper.KSeFObjectValidate(this, FieldNames, errorLogger);
        }
        bool ValidateField(string fieldName, out string errorMessage, List<string>  errorLogger = null)
        {
             bool result = true;
             errorMessage = null;
             if(!ValidationHelper.HasValueSet(this, fieldName, ValidationOptions.COMDoNotThrowErrors,errorLogger))                        {
                 return true;
             }
                switch (fieldName)
                {
                case "NrEORI":
                 result = this.NrEORI != null && this.NrEORI.Length >= 1 && !(this.NrEORI.Length > 256);
                 errorMessage = "Długość pola [FakturaPodmiot2].[NrEORI] powinna być z zakresu od 1 do 256 znaków";

                     break;
                case "NrKlienta":
                 result = this.NrKlienta != null && this.NrKlienta.Length >= 1 && !(this.NrKlienta.Length > 256);
                 errorMessage = "Długość pola [FakturaPodmiot2].[NrKlienta] powinna być z zakresu od 1 do 256 znaków";

                     break;
                case "IDNabywcy":
                 result = this.IDNabywcy != null && this.IDNabywcy.Length >= 1 && !(this.IDNabywcy.Length > 32);
                 errorMessage = "Długość pola [FakturaPodmiot2].[IDNabywcy] powinna być z zakresu od 1 do 32 znaków";

                     break;
                default:
                     result = true;
                     errorMessage = null;
                     break;
                }
                return result;
        }
    }

    /// Dane podmiotu upoważnionego, związanego z fakturą
    [Serializable()]
    [HelpInfo("Dane podmiotu upoważnionego, związanego z fakturą")]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://crd.gov.pl/wzor/2023/06/29/12648/")]
    public class FakturaPodmiotUpowazniony
    {

        /// Numer EORI podmiotu upoważnionego
        private string nrEORIField;

        private bool nrEORIFieldSpecified;

        /// Dane identyfikujące podmiotu upoważnionego
        private TPodmiot1 daneIdentyfikacyjneField;

        /// Adres podmiotu upoważnionego
        private TAdres adresField;

        /// Adres korespondencyjny podmiotu upoważnionego
        private TAdres adresKorespField;

        private bool adresKorespFieldSpecified;

        /// Dane kontaktowe podmiotu upoważnionego
        private List<FakturaPodmiotUpowaznionyDaneKontaktowe> daneKontaktoweField;

        private bool daneKontaktoweFieldSpecified;

        /// Rola podmiotu upoważnionego
        private TRolaPodmiotuUpowaznionego rolaPUField;

        [XmlIgnore()]
        public bool NrEORISpecified
        {
            get { return this.nrEORIFieldSpecified; }
            set { this.nrEORIFieldSpecified = value; }
        }

        [XmlIgnore()]
        public bool AdresKorespSpecified
        {
            get { return this.adresKorespFieldSpecified; }
            set { this.adresKorespFieldSpecified = value; }
        }

        [XmlIgnore()]
        public bool DaneKontaktoweSpecified
        {
            get { return this.daneKontaktoweFieldSpecified || (this.daneKontaktoweField != null && this.daneKontaktoweField.Count > 0); }
            set { this.daneKontaktoweFieldSpecified = value; }
        }

        [HelpInfo("Numer EORI podmiotu upoważnionego")]
        [XmlElement(DataType = "token")]
        public string NrEORI {
            get {
                return this.nrEORIField;
            }
            set {
                this.nrEORIField = value;
                this.nrEORIFieldSpecified = true;
            }
        }

        [HelpInfo("Dane identyfikujące podmiotu upoważnionego")]
        public TPodmiot1 DaneIdentyfikacyjne {
            get {
                if ((this.daneIdentyfikacyjneField == null && !ValidationOptions.SuspendLazyObjectInitialization))
                    this.daneIdentyfikacyjneField = new TPodmiot1 ();
                return this.daneIdentyfikacyjneField;
            }
            set {
                this.daneIdentyfikacyjneField = value;
            }
        }

        [HelpInfo("Adres podmiotu upoważnionego")]
        public TAdres Adres {
            get {
                if ((this.adresField == null && !ValidationOptions.SuspendLazyObjectInitialization))
                    this.adresField = new TAdres ();
                return this.adresField;
            }
            set {
                this.adresField = value;
            }
        }

        [HelpInfo("Adres korespondencyjny podmiotu upoważnionego")]
        public TAdres AdresKoresp {
            get {
                if ((this.adresKorespField == null && !ValidationOptions.SuspendLazyObjectInitialization))
                    this.adresKorespField = new TAdres ();
                return this.adresKorespField;
            }
            set {
                this.adresKorespField = value;
                this.adresKorespFieldSpecified = true;
            }
        }

        [HelpInfo("Dane kontaktowe podmiotu upoważnionego")]
        [XmlElement("DaneKontaktowe")]
        public List<FakturaPodmiotUpowaznionyDaneKontaktowe> DaneKontaktowe {
            get {
                if ((this.daneKontaktoweField == null && !ValidationOptions.SuspendLazyObjectInitialization))
                    this.daneKontaktoweField = new List<FakturaPodmiotUpowaznionyDaneKontaktowe>();
                return this.daneKontaktoweField;
            }
            set {
                this.daneKontaktoweField = value;
                this.daneKontaktoweFieldSpecified = true;
            }
        }

        [HelpInfo("Rola podmiotu upoważnionego")]
        public TRolaPodmiotuUpowaznionego RolaPU {
            get {
                return this.rolaPUField;
            }
            set {
                this.rolaPUField = value;
            }
        }
        public bool Validate(List<string> errorLogger)
        {
            List<string> FieldNames = new List<string> { "NrEORI"
            };
                 return ValidationHelper.KSeFObjectValidate(this, FieldNames, errorLogger);
        }
        bool ValidateField(string fieldName, out string errorMessage, List<string>  errorLogger = null)
        {
             bool result = true;
             errorMessage = null;
             if(!ValidationHelper.HasValueSet(this, fieldName, ValidationOptions.COMDoNotThrowErrors,errorLogger))                        {
                 return true;
             }
                switch (fieldName)
                {
                case "NrEORI":
                 result = this.NrEORI != null && this.NrEORI.Length >= 1 && !(this.NrEORI.Length > 256);
                 errorMessage = "Długość pola [FakturaPodmiotUpowazniony].[NrEORI] powinna być z zakresu od 1 do 256 znaków";

                     break;
                default:
                     result = true;
                     errorMessage = null;
                     break;
                }
                return result;
        }
    }
}
