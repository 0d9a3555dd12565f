namespace Talberix.KSeF
{
    using Newtonsoft.Json;
    using System.Xml;
    using System.Xml.Serialization;

    using Talberix.KSeF.Communication;
    using System.Linq;
    using System;
    using System.Security.Cryptography;
    using System.Collections.Generic;
    using System.IO;
    using Talberix.KSeF.Communication.Invoice;
    using Talberix.KSeF.Extensions;
    using System.ComponentModel;
    using System.Globalization;
    using Talberix.KSeF.Interfaces;
    using Talberix.KSeF.Invoice;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/", IsNullable=false)]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[HelpInfo("Faktura VAT")]
	public class Faktura: IFaktura
    {
        private TNaglowek naglowekField;

        private FakturaPodmiot1 podmiot1Field;

        private FakturaPodmiot2 podmiot2Field;

        private System.Collections.Generic.List<FakturaPodmiot3> podmiot3Field;

        private bool podmiot3FieldSpecified;

        private FakturaPodmiotUpowazniony podmiotUpowaznionyField;

        private bool podmiotUpowaznionyFieldSpecified;

        private FakturaFA faField;

        private FakturaStopka stopkaField;

        private bool stopkaFieldSpecified;

        private bool zalacznikFieldSpecified;

        private TFakturaZalacznik zalacznikField;

        [XmlIgnore]
        [JsonIgnore]
        public string XmlSource { get; set; }

        private System.Collections.Generic.List<string> errorLog;
        [XmlIgnore]
        public System.Collections.Generic.List<string> ErrorLog
        {
            get
            {
                if (errorLog == null)
                {
                    errorLog = new System.Collections.Generic.List<string>();
                }
                return errorLog;
            }
        }

        private bool comDoNotThrowErrors = true;

        [XmlIgnore]
        public bool COMDoNotThrowErrors
        {
            get
            {
                return comDoNotThrowErrors;
            }
            set
            {
                comDoNotThrowErrors = value;
            }
        }

        public bool HasErrors()
        {
            return ErrorLog.Any();
        }

        public string[] ErrorLogArray()
        {
            return ErrorLog.ToArray();
        }

        public int ErrorLogLength()
        {
            return ErrorLog.Count;
        }

        public string ErrorLogItem(int index)
        {
            return ErrorLog[index];
        }

        /// <returns>IFaktura - FA1 or FA2</returns>
        public static IFaktura DetectAndLoadFromXml(string xml)
        {
            Faktura fa1 = null;
            xml = xml.CleanXmlWhitespace();
            // try fa1
            try
            {
                var deserializer = new SerializeDeserialize<Faktura>();
                fa1 = deserializer.DeserializeData(xml);
                fa1.SetXmlSource(xml);
            }
            catch
            {
                // ignore
            }
            if (fa1 == null || fa1?.Naglowek?.DataWytworzeniaFa < DateTime.Parse("2025-09-01"))
            {
                // try fa2
                var deserializer = new SerializeDeserialize<FA2.Faktura>();
                var fa2 = deserializer.DeserializeData(xml);
                fa2.SetXmlSource(xml);
                return fa2;
            }
            return fa1;
        }

        public string ContextVatNum()
        {
            return Podmiot1?.DaneIdentyfikacyjne?.NIP;
        }

        public static Faktura LoadFromXml(string xml)
        {
            xml = xml.CleanXmlWhitespace();
            var deserializer = new SerializeDeserialize<Faktura>();
            var result = deserializer.DeserializeData(xml);
            result.SetXmlSource(xml);
            return result;
        }

        public void SetEnumValue(object obj, string propertyName, string enumValueName)
        {
            obj.SetEnumValue(propertyName, enumValueName, COMDoNotThrowErrors, ErrorLog);
        }

        public string GetFieldValueHelpText(object obj, string propertyName)
        {
            return obj.GetFieldValueHelpText(propertyName, COMDoNotThrowErrors, ErrorLog);
        }

        public string GetFieldNameHelpText(object obj, string propertyName)
        {
            return obj.GetHelpInfo(propertyName);
        }

        public void SetFieldValue(object obj, string fieldName, object value)
        {
            obj.SetFieldValue(fieldName, value, COMDoNotThrowErrors, ErrorLog);
        }

        public void SetFieldValueDecimal(object obj, string fieldName, object value)
        {

            decimal decimalValue = Convert.ToDecimal(value);
            obj.SetFieldValue(fieldName, decimalValue, COMDoNotThrowErrors, ErrorLog);
        }

        public void IncFieldValue(object obj, string fieldName, object value)
        {
            obj.IncFieldValue(fieldName, value, COMDoNotThrowErrors, ErrorLog);
        }

        public void SetBoolValue(object obj, string propertyName, bool boolValue)
        {
            obj.SetBoolValue(propertyName, boolValue, COMDoNotThrowErrors, ErrorLog);
        }

        public static Faktura LoadFromXmlFile(string xmlFilePath)
        {
            return LoadFromXml(File.ReadAllText(xmlFilePath));
        }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool Podmiot3Specified
		{
			get
			{
				return this.podmiot3FieldSpecified;
			}
			set
			{
				this.podmiot3FieldSpecified = value;
			}
		}

        [XmlIgnoreAttribute()]
        public bool PodmiotUpowaznionySpecified
        {
            get
            {
                return this.podmiotUpowaznionyFieldSpecified;
            }
            set
            {
                this.podmiotUpowaznionyFieldSpecified = value;
            }
        }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool StopkaSpecified
		{
			get
			{
				return this.stopkaFieldSpecified;
			}
			set
			{
				this.stopkaFieldSpecified = value;
			}
		}

		[HelpInfo("Nagłówek")]
		public TNaglowek Naglowek
		{
			get
			{
				if ((this.naglowekField == null && !ValidationOptions.SuspendLazyObjectInitialization))
				{
					this.naglowekField = new TNaglowek();
				}
				return this.naglowekField;
			}
			set
			{
				this.naglowekField = value;
			}
		}

		[HelpInfo("Dane podatnika. Imię i nazwisko lub nazwa sprzedawcy towarów lub usług")]
		public FakturaPodmiot1 Podmiot1
		{
			get
			{
				if ((this.podmiot1Field == null && !ValidationOptions.SuspendLazyObjectInitialization))
				{
					this.podmiot1Field = new FakturaPodmiot1();
				}
				return this.podmiot1Field;
			}
			set
			{
				this.podmiot1Field = value;
			}
		}

		[HelpInfo("Dane nabywcy")]
		public FakturaPodmiot2 Podmiot2
		{
			get
			{
				if ((this.podmiot2Field == null && !ValidationOptions.SuspendLazyObjectInitialization))
				{
					this.podmiot2Field = new FakturaPodmiot2();
				}
				return this.podmiot2Field;
			}
			set
			{
				this.podmiot2Field = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute("Podmiot3")]
		[HelpInfo("Dane podmiotu/-ów trzeciego/-ich (innego/-ych niż sprzedawca i nabywca wymieniony w części Podmiot2), związanego/-ych z fakturą")]
		public System.Collections.Generic.List<FakturaPodmiot3> Podmiot3
		{
			get
			{
				if ((this.podmiot3Field == null && !ValidationOptions.SuspendLazyObjectInitialization))
				{
					this.podmiot3Field = new System.Collections.Generic.List<FakturaPodmiot3>();
					this.podmiot3FieldSpecified = true;
				}
				return this.podmiot3Field;
			}
			set
			{
				this.podmiot3Field = value;
				this.podmiot3FieldSpecified = true;
			}
		}

		[HelpInfo("Dane podmiotu upoważnionego, związanego z fakturą")]
		public FakturaPodmiotUpowazniony PodmiotUpowazniony
		{
			get
			{
				if ((this.podmiotUpowaznionyField == null && !ValidationOptions.SuspendLazyObjectInitialization))
				{
					this.podmiotUpowaznionyField = new FakturaPodmiotUpowazniony();
				}
				return this.podmiotUpowaznionyField;
			}
			set
			{
				this.podmiotUpowaznionyField = value;
				this.podmiotUpowaznionyFieldSpecified = true;
			}
		}

		[HelpInfo("Na podstawie art. 106a - 106q ustawy. Pola dotyczące wartości sprzedaży i podatku wypełnia się w walucie, w której wystawiono fakturę, z wyjątkiem pól dotyczących podatku przeliczonego zgodnie z przepisami działu VI w związku z art. 106e ust. 11 ustawy. W przypadku wystawienia faktury korygującej, wypełnia się wszystkie pola wg stanu po korekcie, a pola dotyczące podstaw opodatkowania, podatku oraz należności ogółem wypełnia się poprzez różnicę")]
		public FakturaFA Fa
		{
			get
			{
				if ((this.faField == null && !ValidationOptions.SuspendLazyObjectInitialization))
				{
					this.faField = new FakturaFA();
					this.faField.parentFaktura = this;
				}
				return this.faField;
			}
			set
			{
				this.faField = value;
				if (this.faField != null)
				{
					this.faField.parentFaktura = this;
				}
			}
		}

		[HelpInfo("Pozostałe dane na fakturze")]
		public FakturaStopka Stopka
		{
			get
			{
				if ((this.stopkaField == null && !ValidationOptions.SuspendLazyObjectInitialization))
				{
					this.stopkaField = new FakturaStopka();
				}
				return this.stopkaField;
			}
			set
			{
				this.stopkaField = value;
				this.stopkaFieldSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ZalacznikSpecified
		{
			get
			{
				return this.zalacznikFieldSpecified;
			}
			set
			{
				this.zalacznikFieldSpecified = value;
			}
		}

		[HelpInfo("Załącznik do faktury VAT")]
		public TFakturaZalacznik Zalacznik
		{
			get
			{
				return this.zalacznikField;
			}
			set
			{
				if ((this.zalacznikField != value))
				{
					this.zalacznikFieldSpecified = true;
					this.zalacznikField = value;
				}
			}
		}

        public bool XsdValidated()
        {
            ValidationOptions.SuspendLazyObjectInitialization = true;
            try
            {
                return ValidationHelper.ValidateDown(this, ErrorLog, true);
            }
            finally
            {
                ValidationOptions.SuspendLazyObjectInitialization = false;
            }
        }

        public bool Validate__MaybeLater()
        {
            return true;
        }

        public Faktura()
        {
            this.Naglowek = new TNaglowek();
            this.Podmiot1 = new FakturaPodmiot1();
        }

        public void Podmiot3Add(FakturaPodmiot3 fakturaPodmiot3)
        {
            if (Podmiot3 == null)
            {
                Podmiot3 = new List<FakturaPodmiot3>();
            }
            Podmiot3.Add(fakturaPodmiot3);
        }

        public void AddWiersz(decimal qty, string jm, decimal cenaNetto, string indeksTowarowy, string opisWiersza, TStawkaPodatku stawkaPodatku, int nrWiersza = 0)
        {
            Fa.AddWiersz(qty, jm, cenaNetto, indeksTowarowy, opisWiersza, stawkaPodatku, nrWiersza);
        }

        public void AddWierszBrutto(decimal qty, string jm, decimal cenaBrutto, string indeksTowarowy, string opisWiersza, TStawkaPodatku stawkaPodatku, int nrWiersza = 0)
        {
            Fa.AddWierszBrutto(qty, jm, cenaBrutto, indeksTowarowy, opisWiersza, stawkaPodatku, nrWiersza);
        }

        public void AddWiersz(decimal qty, string jm, decimal cenaNetto, string indeksTowarowy, string opisWiersza, string stawkaPodatku, int nrWiersza = 0)
        {
            Fa.AddWiersz(qty, jm, cenaNetto, indeksTowarowy, opisWiersza, stawkaPodatku, nrWiersza);
        }

        public void AddWierszBrutto(decimal qty, string jm, decimal cenaBrutto, string indeksTowarowy, string opisWiersza, string stawkaPodatku, int nrWiersza = 0)
        {
            Fa.AddWierszBrutto(qty, jm, cenaBrutto, indeksTowarowy, opisWiersza, stawkaPodatku, nrWiersza);
        }

        public void AddWiersz(FakturaFAFaWiersz wiersz)
        {
            AddWierszObj(wiersz);
        }

        public void AddWierszObj(FakturaFAFaWiersz wiersz)
        {
            if (Fa?.FaWiersz == null)
            {
                Fa.FaWiersz = new List<FakturaFAFaWiersz>();
            }
            Fa.AddWierszObj(wiersz);
        }

        /// <summary>
        /// To disable automatic calculation of summaries, use false
        /// </summary>
        public void SetAutoCalcInvoiceSummaries(bool value)
        {
            Fa.AutoCalcInvoiceSummaries = value;
        }

        public void SetXmlSource(string xml)
        {
            XmlSource = xml;
        }

        public string InvoiceId()
        {
            return Fa.P_2.FileNameCleared();
        }

        /// <summary>
        /// Will construct FA1 or FA2 depeding on date. Useful when you dont know when format cuts over
        /// </summary>
        public static IFaktura construct(DateTime invoiceDate)
        {
            if(invoiceDate < new DateTime(2025,09,01))
            {
                // uses FA2
                return new FA2.Faktura();
            }
            return new Faktura();
        }

        public decimal ToDecimal(object value)
        {
            return Convert.ToDecimal(value, CultureInfo.InvariantCulture);
        }


        public string ToXml()
        {
            var serializer = new SerializeDeserialize<Faktura>();
            return serializer.SerializeData(this, false, false);
        }

        public string ToIndentXml()
        {
            var serializer = new SerializeDeserialize<Faktura>();
            return serializer.SerializeData(this, false, indent: true);
        }

        public string AsJson() => this.ToJson();

        /// <summary>
        /// "wersjaSchemy"
        /// </summary>
        public string wersjaSchemy()
        {
            return this.Naglowek?.KodFormularza?.wersjaSchemy;
        }

		public string kodSystemowy()
        {
            return this.Naglowek?.KodFormularza?.kodSystemowy;
        }

        public string kodFormularza()
        {
            return this.Naglowek?.KodFormularza?.Value.ToString();
        }

        /// <summary>
        /// For the purposes of asynchronous sending of invoices, the invoice hash (SHA-256) and thesize of the
        /// invoice file in bytes SHOULD be generated and recorded.The specified data SHOULD be included in
        /// the request for online batch session opening.The Hash SHA-256algorithm value SHOULD be encoded
        /// in Base-64 format.
        /// </summary>
        public string InvoiceHash()
        {
            return new Communication.Invoice.HashSHAType(this.ToXml()) { algorithm = "SHA-256", encoding = "Base64" }.value;
        }

        public int FAWierszCount()
        {
            return Fa?.FaWiersz?.Count??0;
        }

        public FakturaFAFaWiersz GetFAWiersz(int index)
        {
            if (index >= FAWierszCount())
            {
                return null;
            }
            return this.Fa.FaWiersz[index];
        }

        public DateTime? texTerminPlatnosci()
        {
            return Fa?.Platnosc?.TerminPlatnosci?.FirstOrDefault()?.Termin ?? DateTime.Parse("1900-01-01");
        }

        public bool isMPP()
        {
            return (Fa?.Adnotacje?.P_18A ?? TWybor1_2.Wybor2) == TWybor1_2.Wybor1;
        }

        public bool containsZalacznik15()
        {
            return Fa?.FaWiersz?.Any(w => w.P_12_Zal_15 == TWybor1.Wybor1)??false;
        }

        public TFormaPlatnosci formaPlatnosci()
        {
            return (this.Fa.Platnosc?.FormaPlatnosci ?? TFormaPlatnosci.Item6 );
        }

        public string TerminPlatnosciFirst()
        {
            try
            {
                if (this.Fa?.Platnosc?.TerminPlatnosci != null)
                {
                    return this.Fa.Platnosc.TerminPlatnosci.First().ToString();
                }
            }
            catch
            {
                // ignore
            }
            return string.Empty;
        }

        public int TerminPlatnosciCount()
        {
            if (this.Fa?.Platnosc?.TerminPlatnosci != null)
            {
                return this.Fa.Platnosc.TerminPlatnosci.Count();
            }
            return 0;
        }

        public string TerminPlatnosci(int index)
        {
            if (this.Fa?.Platnosc?.TerminPlatnosci?.Count() > index)
            {
                return this.Fa.Platnosc.TerminPlatnosci[index].ToString();
            }
            return string.Empty;

        }

        public string DataZaplaty()
        {
            if ((this.Fa?.Platnosc?.DataZaplaty??null) != null &&
                this.Fa.Platnosc.DataZaplaty != DateTime.MinValue)
            {
                return this.Fa.Platnosc.DataZaplaty.ToString("yyyy-MM-dd");
            }
            return string.Empty;
        }

        public string Enum2String(object enumValue)
        {
            return $"{enumValue}";
        }

        public string formaPlatnosciStr()
        {
            if ((Fa?.Platnosc?.FormaPlatnosciSpecified ?? false) == false)
            {
                return string.Empty;
            }
            var result = (formaPlatnosci());
            return Enum2String(result);
        }

        public bool isNoweSrodkiTransportu()
        {
            if (Fa?.Adnotacje?.NoweSrodkiTransportu?.P_22N == TWybor1.Wybor1)
            {
                return false;
            }
            return (Fa?.Adnotacje?.NoweSrodkiTransportu?.P_22).GetValueOrDefault() == TWybor1.Wybor1;
        }

        public bool isMetodaKasowa()
        {
            return (Fa?.Adnotacje?.P_16 ?? TWybor1_2.Wybor2) == TWybor1_2.Wybor1;
        }

        public decimal VatAmount()
        {
            return Fa.P_14_1 + Fa.P_14_2 + Fa.P_14_3 + Fa.P_14_4 + Fa.P_14_5;
        }

        public decimal? KursWaluty()
        {
            var KursWalutyList = Fa?.FaWiersz?.GroupBy(w => w.KursWaluty).Select(g => g.Key).ToList();
            if (KursWalutyList?.Count == 1)
            {
                return KursWalutyList.First();
            }
            return null;
        }

        public AxaptaAddress ParseAddress(string address)
        {
            var parser = new AddressParser();
            return parser.ParseAddress(address);
        }

        public int Podmiot3Count()
        {
            return this.Podmiot3?.Count ?? 0;
        }

        public FakturaPodmiot3 Podmiot3Get(int index)
        {
            if (index >= Podmiot3Count())
            {
                return null;
            }
            return this.Podmiot3[index];
        }

        public FakturaStopka FakturaStopka()
		{
			if (this.Stopka == null)
			{
				this.Stopka = new FakturaStopka();
			}
			this.stopkaFieldSpecified = true;
			return this.Stopka;
		}

		public FakturaFAWarunkiTransakcji FakturaFAWarunkiTransakcji()
		{
			if ((this.Fa.WarunkiTransakcji == null))
			{
				this.Fa.WarunkiTransakcji = new FakturaFAWarunkiTransakcji();
			}
			this.Fa.WarunkiTransakcjiSpecified = true;
			return this.Fa.WarunkiTransakcji;
		}

		public FakturaFAPlatnosc FakturaFAPlatnosc()
		{
			if ((this.Fa.Platnosc == null))
			{
				this.Fa.Platnosc = new FakturaFAPlatnosc();
			}
			this.Fa.PlatnoscSpecified = true;
			return this.Fa.Platnosc;
		}

		public void AddDaneKontaktoweObj(FakturaPodmiot1DaneKontaktowe fakturaPodmiot1DaneKontaktowe)
		{
			if ((this.Podmiot1.DaneKontaktowe == null))
			{
				this.Podmiot1.DaneKontaktowe = new System.Collections.Generic.List<FakturaPodmiot1DaneKontaktowe>();
			}
			this.Podmiot1.DaneKontaktoweSpecified = true;
            this.Podmiot1.DaneKontaktowe.Add(fakturaPodmiot1DaneKontaktowe);
		}

		public void AddDaneKontaktowe(string email, string telefon)
		{
			FakturaPodmiot1DaneKontaktowe fakturaPodmiot1DaneKontaktowe = new FakturaPodmiot1DaneKontaktowe(); ;
			if (!string.IsNullOrEmpty(email))
			{
				fakturaPodmiot1DaneKontaktowe.Email = email;
			}
			if (!string.IsNullOrEmpty(telefon))
			{
				fakturaPodmiot1DaneKontaktowe.Telefon = telefon;
			}
			this.AddDaneKontaktoweObj(fakturaPodmiot1DaneKontaktowe);
		}

		public FakturaFARozliczenie FakturaFARozliczenie()
		{
			if ((this.Fa.Rozliczenie == null))
			{
				this.Fa.Rozliczenie = new FakturaFARozliczenie();
			}
			this.Fa.RozliczenieSpecified = true;
			return this.Fa.Rozliczenie;
		}

		public void AddObciazenieObj(FakturaFARozliczenieObciazenia fakturaFARozliczenieObciazenia)
		{
			FakturaFARozliczenie fakturaFARozliczenie = this.FakturaFARozliczenie();
			if ((fakturaFARozliczenie.Obciazenia == null))
			{
				fakturaFARozliczenie.Obciazenia = new System.Collections.Generic.List<FakturaFARozliczenieObciazenia>();
			}
			fakturaFARozliczenie.ObciazeniaSpecified = true;
			fakturaFARozliczenie.Obciazenia.Add(fakturaFARozliczenieObciazenia);
			fakturaFARozliczenie.SumaObciazen = (fakturaFARozliczenie.SumaObciazen + fakturaFARozliczenieObciazenia.Kwota);
		}

		public void AddObciazenie(decimal kwota, string powod)
		{
			FakturaFARozliczenieObciazenia fakturaFARozliczenieObciazenia = new FakturaFARozliczenieObciazenia()
			{
				Kwota = kwota, 
				Powod = powod
			};
			this.AddObciazenieObj(fakturaFARozliczenieObciazenia);
		}

		public void AddZaliczkaCzesciowaObj(FakturaFAZaliczkaCzesciowa fakturaFAZaliczkaCzesciowa)
		{
			if ((this.Fa.ZaliczkaCzesciowa == null))
			{
				this.Fa.ZaliczkaCzesciowa = new System.Collections.Generic.List<FakturaFAZaliczkaCzesciowa>();
			}
			this.Fa.ZaliczkaCzesciowaSpecified = true;
			this.Fa.ZaliczkaCzesciowa.Add(fakturaFAZaliczkaCzesciowa);
		}

		public void AddZaliczkaCzesciowa(string dataZaliczki, decimal kwota, decimal kurs)
		{
			FakturaFAZaliczkaCzesciowa fakturaFAZaliczkaCzesciowa = new FakturaFAZaliczkaCzesciowa() { P_6Z = DateTime.Parse(dataZaliczki), P_15Z = kwota };
			if (kurs != 0)
			{
				fakturaFAZaliczkaCzesciowa.KursWalutyZW = kurs;
			}
			this.AddZaliczkaCzesciowaObj(fakturaFAZaliczkaCzesciowa);
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[HelpInfo("Nagłówek")]
	public class TNaglowek
    {

        /// Inner invoice XSD check
        public bool Validate(System.Collections.Generic.List<string> errorLogger)
        {
            var optionalFields = new List<string> { 
                nameof(DataWytworzeniaFa),
                nameof(SystemInfo),

            };

            // Validation invoke
            return ValidationHelper.KSeFObjectValidate(this, optionalFields, errorLogger);
        }

        /// <summary>
        /// Inner invoice XSD check
        /// </summary>
        private bool ValidateField(string fieldName, out string errorMessage, System.Collections.Generic.List<string> errorLogger = null)
        {
            bool res = true;
            errorMessage = null;
            if (!ValidationHelper.HasValueSet(this, fieldName, ValidationOptions.COMDoNotThrowErrors, errorLogger))
            {
                return true;
            }
            switch (fieldName)
            {
                case "DataWytworzeniaFa":
                    res = (this.DataWytworzeniaFa >= System.DateTime.Parse("2025-09-01T00:00:00Z")) && (this.DataWytworzeniaFa <= System.DateTime.Parse("2050-01-01T23:59:59Z"));
                    errorMessage = "Wartość pola [TNaglowek].[DataWytworzeniaFa] powinna być z zakresu od 2025-09-01T00:00:00Z do 2050-01-01T23:59:59Z";
                    break;
                case "SystemInfo":
                    res = (SystemInfo != null) && (SystemInfo.Length >= 1) && (SystemInfo.Length <= 256);
                    errorMessage = "Długość pola [TNaglowek].[SystemInfo] powinna być z zakresu od 1 do 256 znaków";
                    break;
                default:
                    res = true;
                    errorMessage = null;
                    break;
            }
            return res;
        }


        private TNaglowekKodFormularza kodFormularzaField;
		
		private TNaglowekWariantFormularza wariantFormularzaField;
		
		private System.DateTime dataWytworzeniaFaField;

        private string systemInfoField;

        private bool systemInfoFieldSpecified;

        public TNaglowek()
        {
            this.wariantFormularzaField = TNaglowekWariantFormularza.Wariant3;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SystemInfoSpecified
        {
            get
            {
                return this.systemInfoFieldSpecified;
            }
            set
            {
                this.systemInfoFieldSpecified = value;
            }
        }

        [HelpInfo("Symbol wzoru formularza")]
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public TNaglowekKodFormularza KodFormularza
		{
			get
			{
				if ((this.kodFormularzaField == null && !ValidationOptions.SuspendLazyObjectInitialization))
				{
					this.kodFormularzaField = new TNaglowekKodFormularza();
				}
				return this.kodFormularzaField;
			}
			set
			{
				this.kodFormularzaField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order=2)]
		public TNaglowekWariantFormularza WariantFormularza
		{
			get
			{
				return this.wariantFormularzaField;
			}
			set
			{
				this.wariantFormularzaField = value;
			}
		}

		[HelpInfo("Data i czas wytworzenia faktury")]
		[System.Xml.Serialization.XmlElementAttribute(Order=3)]
		public System.DateTime DataWytworzeniaFa
		{
			get
			{
				return this.dataWytworzeniaFaField;
			}
			set
			{
				this.dataWytworzeniaFaField = value;
			}
		}

        [HelpInfo("Nazwa systemu teleinformatycznego, z którego korzysta podatnik")]
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", Order=4)]
        public string SystemInfo
        {
            get
            {
                return this.systemInfoField;
            }
            set
            {
                this.systemInfoField = value;
                this.systemInfoFieldSpecified = true;
            }
        }
    }
}
