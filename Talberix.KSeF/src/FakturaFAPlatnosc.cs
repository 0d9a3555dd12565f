using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;

namespace Talberix.KSeF
{
#pragma warning disable 1591

	/// <remarks/>
	[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[SerializableAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlType(AnonymousType = true, Namespace = "http://crd.gov.pl/wzor/2025/06/25/13775/")]
	[HelpInfo("Warunki płatności")]
	public class FakturaFAPlatnosc
	{
		/// <remarks/>
		public bool Validate(List<string> errorLogger)
		{
			var fieldsToValidate = new List<string>(){
				"DataZaplaty",
				"Zaplacono",
				"ZnacznikZaplatyCzesciowej",
				"ZaplataCzesciowa",
				"FormaPlatnosci",
				"PlatnoscInna",
				"OpisPlatnosci",
				"LinkDoPlatnosci",
				"IPKSeF",
			};
			return ValidationHelper.KSeFObjectValidate(this, fieldsToValidate, errorLogger);
		}

		private bool ValidateField(string fieldName, out string errorMessage, List<string> errorLogger = null)
		{
			var valid = true;
			errorMessage = null;
			if(!ValidationHelper.HasValueSet(this, fieldName, ValidationOptions.COMDoNotThrowErrors, errorLogger))
			{
				return true;
			}

			switch (fieldName)
			{
				case "DataZaplaty":
					valid = !DataZaplatySpecified || ZaplaconoSpecified;
					errorMessage = "Wypełniono pole DataZaplaty, ale pole [Zaplacono] != 1";
				break;
				case "Zaplacono":
					valid = !ZaplaconoSpecified || DataZaplatySpecified;
					errorMessage = "[Zaplacono]=1W, ale nie wypełniono pola [DataZaplaty]";
				break;
				case "ZnacznikZaplatyCzesciowej":
					valid = !ZnacznikZaplatyCzesciowejSpecified || ZaplataCzesciowa?.Count > 0;
					errorMessage = "Zaznaczono pole [ZnacznikZaplatyCzesciowej], ale nie podano szczegółów zapłaty częściowej ([ZaplataCzesciowa])";
				break;
				case "ZaplataCzesciowa":
					valid = ZaplataCzesciowa == null || ZaplataCzesciowa.Count == 0 || ZnacznikZaplatyCzesciowejSpecified;
					errorMessage = "Wypełniono pole [ZaplataCzesciowa], ale nie zaznaczono znacznika [ZnacznikZaplatyCzesciowej]";
				break;
				case "FormaPlatnosci":
					valid = !FormaPlatnosciSpecified || (!PlatnoscInnaSpecified && !OpisPlatnosciSpecified);
					errorMessage = "Jeśli wypełniono pole [FormaPlatnosci], pola [PlatnoscInna] i [OpisPlatnosci] powinny pozostać puste";
				break;
				case "PlatnoscInna":
				case "OpisPlatnosci":
					valid = FormaPlatnosciSpecified || (PlatnoscInnaSpecified && OpisPlatnosciSpecified);
					errorMessage = "Jeśli nie wypełniono pole [FormaPlatnosci], pola [PlatnoscInna] i [OpisPlatnosci] powinny zostać wypełnione";
				break;
				case "LinkDoPlatnosci":
					valid = LinkDoPlatnosci != null && LinkDoPlatnosci.Length >= 1 && LinkDoPlatnosci.Length <= 512 && ValidationHelper.MatchXsdPattern(linkDoPlatnosci, @"(https?)://([a-zA-Z0-9][a-zA-Z0-9-]*\.)+[a-zA-Z]{2,}(:[0-9]{1,5})?(/[^\s?#]*)?\?([^#\s]*&)?IPKSeF=[0-9]{3}[a-zA-Z0-9]{10}(&[^#\s]*)?(#.*)?");
					errorMessage = "Długość pola [FakturaFAPlatnosc].[LinkDoPlatnosci] ma nieprawidłową wartość";
				break;
				case "IPKSeF":
					valid = IPKSeF != null && IPKSeF.Length == 13 && ValidationHelper.MatchXsdPattern(IPKSeF, @"[0-9]{3}[a-zA-Z0-9]{10}");
					errorMessage = "Długość pola [FakturaFAPlatnosc].[IPKSeF] ma nieprawidłową wartość";
				break;
				default:
					valid = true;
					errorMessage = null;
				break;
			}
			return valid;
		}

		private TWybor1 ZaplaconoField;
		private System.DateTime DataZaplatyField;
		private TWybor1_2 ZnacznikZaplatyCzesciowejField;
		private List<FakturaFAPlatnoscZaplataCzesciowa> ZaplataCzesciowaField;

		private bool terminPlatnosciFieldSpecified;
        private TFormaPlatnosci FormaPlatnosciField;
        private TWybor1 PlatnoscInnaField;
        private string OpisPlatnosciField;

        private bool linkDoPlatnosciSpecified;
		private string linkDoPlatnosci;

		private bool iPKSeFSpecified;
		private string iPKSeF;
		private List<FakturaFAPlatnoscTerminPlatnosci> terminPlatnosciField;
		private List<TRachunekBankowy> rachunekBankowyField;

		private bool rachunekBankowyFieldSpecified;
		private List<TRachunekBankowy> rachunekBankowyFaktoraField;

		private bool rachunekBankowyFaktoraFieldSpecified;
		private FakturaFAPlatnoscSkonto skontoField;

		private bool skontoFieldSpecified;

		[XmlIgnore()]
		public bool ZaplaconoSpecified { get; set; }
		public TWybor1 Zaplacono
		{
			get
			{
				return ZaplaconoField;
			}
			set
			{
				ZaplaconoField = value;
				ZaplaconoSpecified = true;
			}
		}

		[XmlIgnore()]
		public bool DataZaplatySpecified { get; set; }
		[XmlIgnore()]
		public System.DateTime DataZaplaty
		{
			get
			{
				return DataZaplatyField;
			}
			set
			{
				DataZaplatyField = value;
				DataZaplatySpecified = true;
			}
		}

		[XmlIgnore()]
		public bool DataZaplatyTextSpecified { get => DataZaplatySpecified; set => DataZaplatySpecified = value; }
		[XmlElement("DataZaplaty")]
		public string DataZaplatyText
		{
			get
			{
				return DataZaplatyField.ToString("yyyy-MM-dd");
			}
			set
			{
				DateTime.TryParse(value, out DataZaplatyField);
				DataZaplatyTextSpecified = true;
			}
		}
		
		[XmlIgnore()]
		public bool ZnacznikZaplatyCzesciowejSpecified { get; set; }
		public TWybor1_2 ZnacznikZaplatyCzesciowej
		{
			get
			{
				return ZnacznikZaplatyCzesciowejField;
			}
			set
			{
				ZnacznikZaplatyCzesciowejField = value;
				ZnacznikZaplatyCzesciowejSpecified = true;
			}
		}

		[XmlIgnore()]
		public bool ZaplataCzesciowaSpecified { get; set; }
		[XmlElementAttribute("ZaplataCzesciowa")]
		public List<FakturaFAPlatnoscZaplataCzesciowa> ZaplataCzesciowa
		{
			get
			{
				if(ZaplataCzesciowaField == null && !ValidationOptions.SuspendLazyObjectInitialization) ZaplataCzesciowaField = new List<FakturaFAPlatnoscZaplataCzesciowa>();
				return ZaplataCzesciowaField;
			}
			set
			{
				ZaplataCzesciowaField = value;
				ZaplataCzesciowaSpecified = true;
				ZnacznikZaplatyCzesciowej = TWybor1_2.Wybor1;
			}
		}
		public int ZaplataCzesciowaCount()
		{
			if(ZaplataCzesciowa == null) return 0;
			else return ZaplataCzesciowa.Count;
		}
		public FakturaFAPlatnoscZaplataCzesciowa ZaplataCzesciowaByIndex(int index)
		{
			if(ZaplataCzesciowa != null && index >= 0 && index < ZaplataCzesciowa.Count)
				return ZaplataCzesciowa[index];
			else
				return null;
		}
		public void AddZaplataCzesciowaObj(FakturaFAPlatnoscZaplataCzesciowa zaplataCzesciowa)
		{
			if(ZaplataCzesciowa == null)
				ZaplataCzesciowa = new List<FakturaFAPlatnoscZaplataCzesciowa>();
			
			ZaplataCzesciowaSpecified = true;
			ZaplataCzesciowa.Add(zaplataCzesciowa);
			ZnacznikZaplatyCzesciowej = TWybor1_2.Wybor1;
		}

		/// <param name="data">Wymagana w formacie DTSerializer</param>
		public void AddZaplataCzesciowa(string data, decimal kwota, string formaPlatnosci, string opis = null)
		{
			var zap = new FakturaFAPlatnoscZaplataCzesciowa()
			{
				DataZaplatyCzesciowej = DateTime.Parse(data),
				KwotaZaplatyCzesciowej = kwota
			};
			if(!string.IsNullOrEmpty(opis))
			{
				zap.OpisPlatnosci = opis;
				zap.PlatnoscInna = TWybor1.Wybor1;
			}

			if(!string.IsNullOrEmpty(formaPlatnosci))
				KsefValueSetters.SetFieldValue(zap, "FormaPlatnosci", formaPlatnosci, false, null);

			AddZaplataCzesciowaObj(zap);
		}

		[XmlIgnore()]
		public bool TerminPlatnosciSpecified
		{
			get
			{
				return this.terminPlatnosciFieldSpecified;
			}
			set
			{
				this.terminPlatnosciFieldSpecified = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute("TerminPlatnosci")]
		public List<FakturaFAPlatnoscTerminPlatnosci> TerminPlatnosci
		{
			get
			{
				return this.terminPlatnosciField;
			}
			set
			{
				this.terminPlatnosciFieldSpecified = true;
				this.terminPlatnosciField = value;
			}
		}

		[XmlIgnore()]
		public bool FormaPlatnosciSpecified { get; set; }
		public TFormaPlatnosci FormaPlatnosci
		{
			get
			{
				return FormaPlatnosciField;
			}
			set
			{
				FormaPlatnosciField = value;
				FormaPlatnosciSpecified = true;
			}
		}

		[XmlIgnore()]
		public bool PlatnoscInnaSpecified { get; set; }
		public TWybor1 PlatnoscInna
		{
			get
			{
				return PlatnoscInnaField;
			}
			set
			{
				PlatnoscInnaField = value;
				PlatnoscInnaSpecified = true;
			}
		}

		[XmlIgnore()]
		public bool OpisPlatnosciSpecified { get; set; }
		public string OpisPlatnosci
		{
			get
			{
				return OpisPlatnosciField;
			}
			set
			{
				OpisPlatnosciField = value;
				OpisPlatnosciSpecified = true;
			}
		}

		[HelpInfo("Numer rachunku")]
		[XmlElement("RachunekBankowy")]
		public List<TRachunekBankowy> RachunekBankowy
		{
			get
			{
				if(rachunekBankowyField == null && !ValidationOptions.SuspendLazyObjectInitialization) rachunekBankowyField = new List<TRachunekBankowy>();
				return rachunekBankowyField;
			}
			set
			{
				rachunekBankowyField = value;
				rachunekBankowyFieldSpecified = true;
			}
		}
		public int RachunekBankowyCount()
		{
			if(rachunekBankowyField == null) return 0;
			return rachunekBankowyField.Count;
		}
		public TRachunekBankowy GetRachunekBankowyAt(int index)
		{
			if(rachunekBankowyField == null)
				throw new System.IndexOutOfRangeException("Brak zdefiniowanych rachunków bankowych");
			
			return this.RachunekBankowy[index];
		}

		[HelpInfo("Rachunek faktora")]
		[XmlElement("RachunekBankowyFaktora")]
		public List<TRachunekBankowy> RachunekBankowyFaktora
		{
			get
			{
				if(rachunekBankowyFaktoraField == null && !ValidationOptions.SuspendLazyObjectInitialization) rachunekBankowyFaktoraField = new List<TRachunekBankowy>();
				return rachunekBankowyFaktoraField;
			}
			set
			{
				rachunekBankowyFaktoraField = value;
				rachunekBankowyFaktoraFieldSpecified = true;
			}
		}

		[HelpInfo("Skonto")]
		public FakturaFAPlatnoscSkonto Skonto
		{
			get
			{
				if(this.skontoField == null && !ValidationOptions.SuspendLazyObjectInitialization) this.skontoField = new FakturaFAPlatnoscSkonto();
				return this.skontoField;
			}
			set
			{
				this.skontoField = value;
				this.skontoFieldSpecified = true;
			}
		}

		[XmlIgnore()]
		public bool LinkDoPlatnosciSpecified
		{
			get
			{
				return linkDoPlatnosciSpecified;
			}
			set
			{
				linkDoPlatnosciSpecified = value;
			}
		}

		/// <remarks/>
		[HelpInfo("Link do płatności bezgotówkowej")]
		public string LinkDoPlatnosci
		{
			get
			{
				return linkDoPlatnosci;
			}
			set
			{
				linkDoPlatnosciSpecified = true;
				linkDoPlatnosci = value;
			}
		}

		[XmlIgnore()]
		public bool IPKSeFSpecified
		{
			get
			{
				return iPKSeFSpecified;
			}
			set
			{
				iPKSeFSpecified = value;
			}
		}

		/// <remarks/>
		[HelpInfo("Identyfikator płatności Krajowego Systemu e-Faktur")]
		public string IPKSeF
		{
			get
			{
				return iPKSeF;
			}
			set
			{
				iPKSeFSpecified = true;
				iPKSeF = value;
			}
		}

		public void AddRachunekBankowy(TRachunekBankowy rachunekBankowy)
		{
			if(rachunekBankowyField == null) rachunekBankowyField = new List<TRachunekBankowy>();
			rachunekBankowyField.Add(rachunekBankowy);
			this.rachunekBankowyFieldSpecified = true;
		}

		public void AddRachunekBankowyFaktora(TRachunekBankowy rachunekBankowyFaktora)
		{
			if(rachunekBankowyFaktoraField == null) rachunekBankowyFaktoraField = new List<TRachunekBankowy>();
			rachunekBankowyFaktoraField.Add(rachunekBankowyFaktora);
			this.rachunekBankowyFaktoraFieldSpecified = true;
		}

		public void AddTerminPlatnosci(FakturaFAPlatnoscTerminPlatnosci terminPlatnosci)
		{
			if(terminPlatnosciField == null) terminPlatnosciField = new List<FakturaFAPlatnoscTerminPlatnosci>();
			terminPlatnosciField.Add(terminPlatnosci);
			this.terminPlatnosciFieldSpecified = true;
		}

		public void AddTerminPlatnosciExt(string data, int ilosc, string jednostka, string zdarzeniePoczatkowe)
		{
			var tp = new FakturaFAPlatnoscTerminPlatnosci(){
				TerminOpis = new TTerminOpis(){
					Ilosc = ilosc,
					Jednostka = jednostka
				}
			};
			if(!string.IsNullOrEmpty(data))
			{
				tp.Termin = DateTime.Parse(data);
			}
			if(!string.IsNullOrEmpty(zdarzeniePoczatkowe))
			{
				tp.TerminOpis.ZdarzeniePoczatkowe = zdarzeniePoczatkowe;
			}
			AddTerminPlatnosci(tp);

		}

		/// <param name="data">Wymagana w formacie DTSerializer</param>
		public void AddTerminPlatnosciStr(string data)
		{
			var tp = new FakturaFAPlatnoscTerminPlatnosci(){
				Termin = DateTime.Parse(data),
			};
			AddTerminPlatnosci(tp);

		}
		
		[XmlIgnore()]
		public bool RachunekBankowySpecified
		{
			get
			{
				return this.rachunekBankowyFieldSpecified;
			}
			set
			{
				this.rachunekBankowyFieldSpecified = value;
			}
		}

		[XmlIgnore()]
		public bool RachunekBankowyFaktoraSpecified
		{
			get
			{
				return this.rachunekBankowyFaktoraFieldSpecified;
			}
			set
			{
				this.rachunekBankowyFaktoraFieldSpecified = value;
			}
		}

		[XmlIgnore()]
		public bool SkontoSpecified
		{
			get
			{
				return this.skontoFieldSpecified;
			}
			set
			{
				this.skontoFieldSpecified = value;
			}
		}
	}
}
#pragma warning restore 1591
