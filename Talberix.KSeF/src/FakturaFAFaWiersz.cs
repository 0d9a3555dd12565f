namespace Talberix.KSeF
{
    using Talberix.KSeF;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Reflection;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [HelpInfoAttribute("Szczegółowe pozycje faktury w walucie, w której wystawiono fakturę - węzeł o" +
        "pcjonalny dla faktury zaliczkowej, faktury korygującej fakturę zaliczkową oraz f" +
        "aktur korygujących dotyczących wszystkich dostaw towarów lub usług dokonanych lu" +
        "b świadczonych w danym okresie, o których mowa w art. 106j ust. 3 ustawy, dla kt" +
        "órych należy podać dane dotyczące opustu lub obniżki w podziale na stawki podatk" +
        "u i procedury w części Fa. W przypadku faktur korygujących, o których mowa w art." +
        " 106j ust. 3 ustawy, gdy opust lub obniżka ceny odnosi się do części dostaw towa" +
        "rów lub usług dokonanych lub świadczonych w danym okresie w części FaWiersz nale" +
        "ży podać nazwy (rodzaje) towarów lub usług objętych korektą. W przypadku faktur," +
        " o których mowa w art. 106f ust. 3 ustawy, należy wykazać pełne wartości zamówie" +
        "nia lub umowy. W przypadku faktur korygujących pozycje faktury (w tym faktur kor" +
        "ygujących faktury, o których mowa w art. 106f ust. 3 ustawy, jeśli korekta dotyc" +
        "zy wartości zamówienia) należy wykazać różnice wynikające z korekty poszczególny" +
        "ch pozycji lub dane pozycji korygowanych wg stanu przed korektą i po korekcie ja" +
        "ko osobne wiersze. W przypadku faktur korygujących faktury, o których mowa w art." +
        " 106f ust. 3 ustawy, jeśli korekta nie dotyczy wartości zamówienia i jednocześni" +
        "e zmienia wysokość podstawy opodatkowania lub podatku, należy wprowadzić zapis w" +
        "g stanu przed korektą i zapis wg stanu po korekcie w celu potwierdzenia braku zm" +
        "iany wartości danej pozycji faktury")]
    public class FakturaFAFaWiersz {
        
        private string nrWierszaFaField;
        
        private string uU_IDField;
        
        private bool uU_IDFieldSpecified;
        
        private System.DateTime p_6AField;
        
        private bool p_6AFieldSpecified;
        
        private string p_7Field;
        
        private bool p_7FieldSpecified;
        
        private string indeksField;
        
        private bool indeksFieldSpecified;
        
        private string gTINField;
        
        private bool gTINFieldSpecified;
        
        private string pKWiUField;
        
        private bool pKWiUFieldSpecified;
        
        private string cnField;
        
        private bool cnFieldSpecified;
        
        private string pKOBField;
        
        private bool pKOBFieldSpecified;
        
        private string p_8AField;
        
        private bool p_8AFieldSpecified;
        
        private decimal p_8BField;
        
        private bool p_8BFieldSpecified;
        
        private decimal p_9AField;
        
        private bool p_9AFieldSpecified;
        
        private decimal p_9BField;
        
        private bool p_9BFieldSpecified;
        
        private decimal p_10Field;
        
        private bool p_10FieldSpecified;
        
        private decimal p_11Field;
        
        private bool p_11FieldSpecified;
        
        private decimal p_11AField;
        
        private bool p_11AFieldSpecified;
        
        private decimal p_11VatField;
        
        private bool p_11VatFieldSpecified;
        
        private TStawkaPodatku p_12Field;
        
        private bool p_12FieldSpecified;
        
        private decimal p_12_XIIField;
        
        private bool p_12_XIIFieldSpecified;
        
        private TWybor1 p_12_Zal_15Field;
        
        private bool p_12_Zal_15FieldSpecified;
        
        private decimal kwotaAkcyzyField;
        
        private bool kwotaAkcyzyFieldSpecified;
        
        private TGTU gTUField;
        
        private bool gTUFieldSpecified;
        
        private TOznaczenieProcedury proceduraField;
        
        private bool proceduraFieldSpecified;
        
        private decimal kursWalutyField;
        
        private bool kursWalutyFieldSpecified;
        
        private TWybor1 stanPrzedField;
        
        private bool stanPrzedFieldSpecified;

        public bool Validate(List<string> errorLogger)
        {
            var xmlElementNamesToValidate = new List<string> {
                "NrWierszaFa",
                "UU_ID",
                "P_6A",
                "P_7",
                "Indeks",
                "GTIN",
                "PKWiU",
                "CN",
                "PKOB",
                "P_8A",
                "P_8B",
                "P_9A",
                "P_9B",
                "P_10",
                "P_11",
                "P_11A",
                "P_11Vat",
                "P_12",
                "P_12_XII",
                "KwotaAkcyzy",
                "GTU",
                "Procedura",
                "KursWaluty"
                };
            return ValidationHelper.KSeFObjectValidate(this, xmlElementNamesToValidate, errorLogger);
        }

        private bool ValidateField(string fieldName, out string errorMessage, List<string> errorLogger = null)
        {
            bool isValid = true;
            errorMessage = null;


            if (!ValidationHelper.HasValueSet(this, fieldName, ValidationOptions.COMDoNotThrowErrors, errorLogger)) return true;
            int parsedInt;

            switch (fieldName)
            {
                case "NrWierszaFa":
                    isValid = NrWierszaFaSpecified && Int32.TryParse(NrWierszaFa, out parsedInt) && NrWierszaFa != "0";
                    errorMessage = "Pole [NrWierszaFa] powinno być liczbą naturalną większą od zera";
                    break;
                case "UU_ID":
                    isValid = UU_ID != null && UU_ID.Length >= 1 && UU_ID.Length <= 50;
                    errorMessage = "Długość pola [FakturaFAFaWiersz].[UU_ID] powinna być z zakresu od 1 do 50 znaków";
                    break;
                case "P_6A":
                    isValid = P_6A >= DateTime.Parse("2006-01-01") && P_6A <= DateTime.Parse("2050-01-01") && ValidationHelper.MatchXsdPattern(P_6A.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture), @"((\d{4})-(\d{2})-(\d{2}))");
                    errorMessage = "Wartość pola [FakturaFAFaWiersz].[P_6A] powinna być z zakresu od 2006-01-01 do 2050-01-01  i zgodna ze wzorcem ((\\d{4})-(\\d{2})-(\\d{2}))";
                    break;
                case "P_7":
                    isValid = P_7 != null && P_7.Length >= 1 && P_7.Length <= 256;
                    errorMessage = "Długość pola [FakturaFAFaWiersz].[P_7] powinna być z zakresu od 1 do 256 znaków";
                    break;
                case "Indeks":
                    isValid = Indeks != null && Indeks.Length >= 1 && Indeks.Length <= 50;
                    errorMessage = "Długość pola [FakturaFAFaWiersz].[Indeks] powinna być z zakresu od 1 do 50 znaków";
                    break;
                case "GTIN":
                    isValid = GTIN != null && GTIN.Length >= 1 && GTIN.Length <= 20;
                    errorMessage = "Długość pola [FakturaFAFaWiersz].[GTIN] powinna być z zakresu od 1 do 20 znaków";
                    break;
                case "PKWiU":
                    isValid = PKWiU != null && PKWiU.Length >= 1 && PKWiU.Length <= 50;
                    errorMessage = "Długość pola [FakturaFAFaWiersz].[PKWiU] powinna być z zakresu od 1 do 50 znaków";
                    break;
                case "CN":
                    isValid = CN != null && CN.Length >= 1 && CN.Length <= 50;
                    errorMessage = "Długość pola [FakturaFAFaWiersz].[CN] powinna być z zakresu od 1 do 50 znaków";
                    break;
                case "PKOB":
                    isValid = PKOB != null && PKOB.Length >= 1 && PKOB.Length <= 50;
                    errorMessage = "Długość pola [FakturaFAFaWiersz].[PKOB] powinna być z zakresu od 1 do 50 znaków";
                    break;
                case "P_8A":
                    isValid = P_8A != null && P_8A.Length >= 1 && P_8A.Length <= 256;
                    errorMessage = "Długość pola [FakturaFAFaWiersz].[P_8A] powinna być z zakresu od 1 do 256 znaków";
                    break;
                case "P_8B":
                    isValid = ValidationHelper.MatchXsdPattern(P_8B.ToString(System.Globalization.CultureInfo.InvariantCulture), @"-?([1-9]\d{0,15}|0)(\.\d{1,6})?");
                    errorMessage = "Wartość pola [FakturaFAFaWiersz].[P_8B] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\\d{0,15}|0)(\\.\\d{1,6})?";
                    break;
                case "P_9A":
                    isValid = ValidationHelper.MatchXsdPattern(P_9A.ToString(), @"-?([1-9]\d{0,13}|0)(\.\d{1,8})?");
                    errorMessage = "Wartość pola [FakturaFAFaWiersz].[P_9A] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\\d{0,13}|0)(\\.\\d{1,8})?";
                    break;
                case "P_9B":
                    isValid = ValidationHelper.MatchXsdPattern(P_9B.ToString(), @"-?([1-9]\d{0,13}|0)(\.\d{1,8})?");
                    errorMessage = "Wartość pola [FakturaFAFaWiersz].[P_9B] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\\d{0,13}|0)(\\.\\d{1,8})?";
                    break;
                case "P_10":
                    isValid = ValidationHelper.MatchXsdPattern(P_10.ToString(), @"-?([1-9]\d{0,13}|0)(\.\d{1,8})?");
                    errorMessage = "Wartość pola [FakturaFAFaWiersz].[P_10] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\\d{0,13}|0)(\\.\\d{1,8})?";
                    break;
                case "P_11":
                    isValid = ValidationHelper.MatchXsdPattern(P_11.ToString(), @"-?([1-9]\d{0,15}|0)(\.\d{1,2})?");
                    errorMessage = "Wartość pola [FakturaFAFaWiersz].[P_11] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\\d{0,15}|0)(\\.\\d{1,2})?";
                    break;
                case "P_11A":
                    isValid = ValidationHelper.MatchXsdPattern(P_11A.ToString(), @"-?([1-9]\d{0,15}|0)(\.\d{1,2})?");
                    errorMessage = "Wartość pola [FakturaFAFaWiersz].[P_11A] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\\d{0,15}|0)(\\.\\d{1,2})?";
                    break;
                case "P_11Vat":
                    isValid = ValidationHelper.MatchXsdPattern(P_11Vat.ToString(), @"-?([1-9]\d{0,15}|0)(\.\d{1,2})?");
                    errorMessage = "Wartość pola [FakturaFAFaWiersz].[P_11Vat] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\\d{0,15}|0)(\\.\\d{1,2})?";
                    break;
                case "P_12_XII":
                    isValid = P_12_XII >= 0 && P_12_XII <= 100;
                    errorMessage = "Wartość pola [FakturaFAFaWiersz].[P_12_XII] powinna być z zakresu od 0 do 100";
                    break;
                case "KwotaAkcyzy":
                    isValid = ValidationHelper.MatchXsdPattern(KwotaAkcyzy.ToString(), @"-?([1-9]\d{0,15}|0)(\.\d{1,2})?");
                    errorMessage = "Wartość pola [FakturaFAFaWiersz].[KwotaAkcyzy] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\\d{0,15}|0)(\\.\\d{1,2})?";
                    break;
                case "KursWaluty":
                    isValid = ValidationHelper.MatchXsdPattern(KursWaluty.ToString(), @"-?([1-9]\d{0,15}|0)(\.\d{1,6})?");
                    errorMessage = "Wartość pola [FakturaFAFaWiersz].[KursWaluty] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\\d{0,15}|0)(\\.\\d{1,6})?";
                    break;
                default:
                    isValid = true;
                    errorMessage = null;
                    break;
            }
            return isValid;
        }

        public FakturaFAFaWiersz()
        {
        }

        public FakturaFAFaWiersz(decimal qty, string jm, decimal cenaNetto, string indeksTowarowy, TStawkaPodatku stawkaPodatku, string opisWiersza, int nrWiersza = 0)
        {
            if (nrWiersza != 0)
                NrWierszaFa = nrWiersza.ToString();

            Indeks = indeksTowarowy;
            P_7 = opisWiersza;
            P_8A = jm;
            P_8B = Convert.ToInt32(qty) == qty ? decimal.Round(qty, 0) : qty; 
            P_9A = cenaNetto;
            P_11 = decimal.Round(qty * cenaNetto, 2);
            P_12 = stawkaPodatku;
            P_11Vat = decimal.Round(P_11 * (this.TaxRate() / 100), 2);
        }

        public decimal TaxRate()
        {
            if (!P_12Specified)
                throw new Exception("Pole stawki podatku (P_12) nie zostało ustawione");

            switch (P_12)
            {
                case TStawkaPodatku.Np:
                case TStawkaPodatku.Zw:
                case TStawkaPodatku.Approved:
                case TStawkaPodatku.OC:
                    return 0;
            }
            var memInfo = P_12.GetType().GetMember(P_12.ToString()).FirstOrDefault();
            if (memInfo != null)
            {
                var xmlAtt = memInfo.GetCustomAttributes(typeof(XmlEnumAttribute), true).FirstOrDefault() as XmlEnumAttribute;
                if (xmlAtt == null)
                    throw new Exception($"Błąd wyliczenia stawki podatku dla wybranej wartości {P_12}");
                return decimal.Parse(xmlAtt.Name.Split(' ')[0]);
            }
            throw new Exception($"Błąd wyliczenia stawki podatku dla wybranej wartości {P_12}");
        }

        public bool IsZwolniona()
        {
            return P_12Specified && P_12 == TStawkaPodatku.zw;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UU_IDSpecified
        {
            get
            {
                return this.uU_IDFieldSpecified;
            }
            set
            {
                this.uU_IDFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_7Specified
        {
            get
            {
                return this.p_7FieldSpecified;
            }
            set
            {
                this.p_7FieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IndeksSpecified
        {
            get
            {
                return this.indeksFieldSpecified;
            }
            set
            {
                this.indeksFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GTINSpecified
        {
            get
            {
                return this.gTINFieldSpecified;
            }
            set
            {
                this.gTINFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PKWiUSpecified
        {
            get
            {
                return this.pKWiUFieldSpecified;
            }
            set
            {
                this.pKWiUFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CNSpecified
        {
            get
            {
                return this.cnFieldSpecified;
            }
            set
            {
                this.cnFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PKOBSpecified
        {
            get
            {
                return this.pKOBFieldSpecified;
            }
            set
            {
                this.pKOBFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_8ASpecified
        {
            get
            {
                return this.p_8AFieldSpecified;
            }
            set
            {
                this.p_8AFieldSpecified = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NrWierszaFaSpecified { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        [HelpInfoAttribute("Kolejny numer wiersza faktury")]
        public string NrWierszaFa
        {
            get
            {
                return this.nrWierszaFaField;
            }
            set
            {
                this.nrWierszaFaField = value;
                NrWierszaFaSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [HelpInfoAttribute("Uniwersalny unikalny numer wiersza faktury")]
        public string UU_ID
        {
            get
            {
                return this.uU_IDField;
            }
            set
            {
                this.uU_IDField = value;
                this.uU_IDFieldSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        [HelpInfoAttribute("Data dokonania lub zakończenia dostawy towarów lub wykonania usługi lub data o" +
            "tr" +
            "zymania zapłaty, o której mowa w art. 106b ust. 1 pkt 4 ustawy, o ile taka data " +
            "jest określona i różni się od daty wystawienia faktury. Pole wypełnia się w przy" +
            "padku gdy dla poszczególnych pozycji faktury występują różne daty")]
        public System.DateTime P_6A
        {
            get
            {
                return this.p_6AField;
            }
            set
            {
                this.p_6AField = value;
                this.p_6AFieldSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_6ASpecified
        {
            get
            {
                return this.p_6AFieldSpecified;
            }
            set
            {
                this.p_6AFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [HelpInfoAttribute("Nazwa (rodzaj) towaru lub usługi. Pole opcjonalne wyłącznie dla przypadku o" +
            "kreślonego w art 106j ust. 3 pkt 2 ustawy (faktura korygująca)")]
        public string P_7
        {
            get
            {
                return this.p_7Field;
            }
            set
            {
                this.p_7Field = value;
                this.p_7FieldSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [HelpInfoAttribute("Pole przeznaczone do wpisania wewnętrznego kodu towaru lub usługi nadanego p" +
            "rzez podatnika albo dodatkowego opisu")]
        public string Indeks
        {
            get
            {
                return this.indeksField;
            }
            set
            {
                this.indeksField = value;
                this.indeksFieldSpecified = !string.IsNullOrEmpty(value);
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [HelpInfoAttribute("Globalny numer jednostki handlowej")]
        public string GTIN
        {
            get
            {
                return this.gTINField;
            }
            set
            {
                this.gTINField = value;
                this.gTINFieldSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [HelpInfoAttribute("Symbol Polskiej Klasyfikacji Wyrobów i Usług")]
        public string PKWiU
        {
            get
            {
                return this.pKWiUField;
            }
            set
            {
                this.pKWiUField = value;
                this.pKWiUFieldSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [HelpInfoAttribute("Symbol Nomenklatury Scalonej")]
        public string CN
        {
            get
            {
                return this.cnField;
            }
            set
            {
                this.cnField = value;
                this.cnFieldSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [HelpInfoAttribute("Symbol Polskiej Klasyfikacji Obiektów Budowlanych")]
        public string PKOB
        {
            get
            {
                return this.pKOBField;
            }
            set
            {
                this.pKOBField = value;
                this.pKOBFieldSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [HelpInfoAttribute("Miara dostarczonych towarów lub zakres wykonanych usług. Pole opcjonalne dla " +
            "przypadku określonego w art. 106e ust. 5 pkt 3 ustawy")]
        public string P_8A
        {
            get
            {
                return this.p_8AField;
            }
            set
            {
                this.p_8AField = value;
                this.p_8AFieldSpecified = !string.IsNullOrEmpty(value);
            }
        }

        /// <remarks/>
        [HelpInfoAttribute("Ilość (liczba) dostarczonych towarów lub zakres wykonanych usług. Pole opcjon" +
            "alne dla przypadku określonego w art. 106e ust. 5 pkt 3 ustawy")]
        public decimal P_8B
        {
            get
            {
                return this.p_8BField;
            }
            set
            {
                this.p_8BField = value;
                this.p_8BFieldSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_8BSpecified
        {
            get
            {
                return this.p_8BFieldSpecified;
            }
            set
            {
                this.p_8BFieldSpecified = value;
            }
        }

        /// <remarks/>
        [HelpInfoAttribute("Cena jednostkowa towaru lub usługi bez kwoty podatku (cena jednostkowa nett" +
            "o). Pole opcjonalne dla przypadków określonych w art. 106e ust. 2 i 3 oraz ust. " +
            "5 pkt 3 ustawy")]
        public decimal P_9A
        {
            get
            {
                return this.p_9AField;
            }
            set
            {
                this.p_9AField = value;
                this.p_9AFieldSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_9ASpecified
        {
            get
            {
                return this.p_9AFieldSpecified;
            }
            set
            {
                this.p_9AFieldSpecified = value;
            }
        }

        /// <remarks/>
        [HelpInfoAttribute("Cena wraz z kwotą podatku (cena jednostkowa brutto), w przypadku zastosowan" +
            "ia art. 106e ust. 7 i 8 ustawy")]
        public decimal P_9B
        {
            get
            {
                return this.p_9BField;
            }
            set
            {
                this.p_9BField = value;
                this.p_9BFieldSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_9BSpecified
        {
            get
            {
                return this.p_9BFieldSpecified;
            }
            set
            {
                this.p_9BFieldSpecified = value;
            }
        }

        /// <remarks/>
        [HelpInfoAttribute("Kwoty wszelkich opustów lub obniżek cen, w tym w formie rabatu z tytułu wcz" +
            "eśniejszej zapłaty, o ile nie zostały one uwzględnione w cenie jednostkowej net" +
            "to, a w przypadku stosowania art. 106e ust. 7 ustawy w cenie jednostkowej brutt" +
            "o. Pole opcjonalne dla przypadków określonych w art. 106e ust. 2 i 3 oraz ust. 5" +
            " pkt 1 ustawy")]
        public decimal P_10
        {
            get
            {
                return this.p_10Field;
            }
            set
            {
                this.p_10Field = value;
                this.p_10FieldSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_10Specified
        {
            get
            {
                return this.p_10FieldSpecified;
            }
            set
            {
                this.p_10FieldSpecified = value;
            }
        }

        /// <remarks/>
        [HelpInfoAttribute("Wartość dostarczonych towarów lub wykonanych usług, objętych transakcją, be" +
            "z kwoty podatku (wartość sprzedaży netto). Pole opcjonalne dla przypadków okreś" +
            "lonych w art. 106e ust. 2 i 3 oraz ust. 5 pkt 3 ustawy")]
        public decimal P_11
        {
            get
            {
                return this.p_11Field;
            }
            set
            {
                this.p_11Field = value;
                this.p_11FieldSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_11Specified
        {
            get
            {
                return this.p_11FieldSpecified;
            }
            set
            {
                this.p_11FieldSpecified = value;
            }
        }

        /// <remarks/>
        [HelpInfoAttribute("Wartość sprzedaży brutto, w przypadku zastosowania art. 106e ust. 7 i 8 ust" +
            "awy")]
        public decimal P_11A
        {
            get
            {
                return this.p_11AField;
            }
            set
            {
                this.p_11AField = value;
                this.p_11AFieldSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_11ASpecified
        {
            get
            {
                return this.p_11AFieldSpecified;
            }
            set
            {
                this.p_11AFieldSpecified = value;
            }
        }

        /// <remarks/>
        [HelpInfoAttribute("Kwota podatku w przypadku, o którym mowa w art. 106e ust. 10 ustawy")]
        public decimal P_11Vat
        {
            get
            {
                return this.p_11VatField;
            }
            set
            {
                this.p_11VatField = value;
                this.p_11VatFieldSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_11VatSpecified
        {
            get
            {
                return this.p_11VatFieldSpecified;
            }
            set
            {
                this.p_11VatFieldSpecified = value;
            }
        }

        /// <remarks/>
        [HelpInfoAttribute("Stawka podatku. Pole opcjonalne dla przypadków określonych w art. 106e ust. " +
            "2, 3, ust. 4 pkt 3 i ust. 5 pkt 3 ustawy")]
        public TStawkaPodatku P_12
        {
            get
            {
                return this.p_12Field;
            }
            set
            {
                this.p_12Field = value;
                this.p_12FieldSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_12Specified
        {
            get
            {
                return this.p_12FieldSpecified;
            }
            set
            {
                this.p_12FieldSpecified = value;
            }
        }

        /// <remarks/>
        [HelpInfoAttribute("Stawka podatku od wartości dodanej w przypadku, o którym mowa w dziale XII w" +
            " rozdziale 6a ustawy")]
        public decimal P_12_XII
        {
            get
            {
                return this.p_12_XIIField;
            }
            set
            {
                this.p_12_XIIField = value;
                this.p_12_XIIFieldSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_12_XIISpecified
        {
            get
            {
                return this.p_12_XIIFieldSpecified;
            }
            set
            {
                this.p_12_XIIFieldSpecified = value;
            }
        }

        /// <remarks/>
        [HelpInfoAttribute("Znacznik dla towaru lub usługi wymienionych w załączniku nr 15 do ustawy - wa" +
            "rtość \"1\"")]
        public TWybor1 P_12_Zal_15
        {
            get
            {
                return this.p_12_Zal_15Field;
            }
            set
            {
                this.p_12_Zal_15Field = value;
                this.p_12_Zal_15FieldSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_12_Zal_15Specified
        {
            get
            {
                return this.p_12_Zal_15FieldSpecified;
            }
            set
            {
                this.p_12_Zal_15FieldSpecified = value;
            }
        }

        /// <remarks/>
        [HelpInfoAttribute("Kwota podatku akcyzowego zawarta w cenie towaru")]
        public decimal KwotaAkcyzy
        {
            get
            {
                return this.kwotaAkcyzyField;
            }
            set
            {
                this.kwotaAkcyzyField = value;
                this.kwotaAkcyzyFieldSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KwotaAkcyzySpecified
        {
            get
            {
                return this.kwotaAkcyzyFieldSpecified;
            }
            set
            {
                this.kwotaAkcyzyFieldSpecified = value;
            }
        }

        /// <remarks/>
        [HelpInfoAttribute("Oznaczenie dotyczące dostawy towarów i świadczenia usług")]
        public TGTU GTU
        {
            get
            {
                return this.gTUField;
            }
            set
            {
                this.gTUField = value;
                this.gTUFieldSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GTUSpecified
        {
            get
            {
                return this.gTUFieldSpecified;
            }
            set
            {
                this.gTUFieldSpecified = value;
            }
        }

        /// <remarks/>
        [HelpInfoAttribute("Oznaczenie dotyczące procedury")]
        public TOznaczenieProcedury Procedura
        {
            get
            {
                return this.proceduraField;
            }
            set
            {
                this.proceduraField = value;
                this.proceduraFieldSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProceduraSpecified
        {
            get
            {
                return this.proceduraFieldSpecified;
            }
            set
            {
                this.proceduraFieldSpecified = value;
            }
        }

        /// <remarks/>
        [HelpInfoAttribute("Kurs waluty stosowany do wyliczenia kwoty podatku w przypadkach, o których m" +
            "owa w dziale VI ustawy")]
        public decimal KursWaluty
        {
            get
            {
                return this.kursWalutyField;
            }
            set
            {
                this.kursWalutyField = value;
                this.kursWalutyFieldSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KursWalutySpecified
        {
            get
            {
                return this.kursWalutyFieldSpecified;
            }
            set
            {
                this.kursWalutyFieldSpecified = value;
            }
        }

        /// <remarks/>
        [HelpInfoAttribute("Znacznik stanu przed korektą w przypadku faktury korygującej lub faktury ko" +
            "rygującej fakturę wystawioną w związku z art. 106f ust. 3 ustawy, w przypadku g" +
            "dy korekta dotyczy danych wykazanych w pozycjach faktury i jest dokonywana w spo" +
            "sób polegający na wykazaniu danych przed korektą i po korekcie jako osobnych wie" +
            "rszy z odrębną numeracją oraz w przypadku potwierdzania braku zmiany wartości da" +
            "nej pozycji")]
        public TWybor1 StanPrzed
        {
            get
            {
                return this.stanPrzedField;
            }
            set
            {
                this.stanPrzedField = value;
                this.stanPrzedFieldSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StanPrzedSpecified
        {
            get
            {
                return this.stanPrzedFieldSpecified;
            }
            set
            {
                this.stanPrzedFieldSpecified = value;
            }
        }
    }
}
