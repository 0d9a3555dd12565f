namespace Talberix.KSeF.FA2
{
	using System.Collections.Generic;
	using System.Linq;
	using System.Xml.Serialization;
	using Talberix.KSeF.FA2;
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2023/06/29/12648/")]
	[HelpInfo(@"Szczegółowe pozycje faktury w walucie, w której wystawiono fakturę - węzeł opcjonalny dla faktury zaliczkowej, faktury korygującej fakturę zaliczkową, oraz faktur korygujących dotyczących wszystkich dostaw towarów lub usług dokonanych lub świadczonych w danym okresie, o których mowa w art. 106j ust. 3 ustawy, dla których należy podać dane dotyczące opustu lub obniżki w podziale na stawki podatku i procedury w części Fa. W przypadku faktur korygujących, o których mowa w art. 106j ust. 3 ustawy, gdy opust lub obniżka ceny odnosi się do części dostaw towarów lub usług dokonanych lub świadczonych w danym okresie w części FaWiersz należy podać nazwy (rodzaje) towarów lub usług objętych korektą. W przypadku faktur, o których mowa w art. 106f ust. 3 ustawy, należy wykazać pełne wartości zamówienia lub umowy. W przypadku faktur korygujących pozycje faktury (w tym faktur korygujących faktury, o których mowa w art. 106f ust. 3 ustawy, jeśli korekta dotyczy wartości zamówienia), należy wykazać różnice wynikające z korekty poszczególnych pozycji lub dane pozycji korygowanych w stanie przed korektą i po korekcie jako osobne wiersze. W przypadku faktur korygujących faktury, o których mowa w art. 106f ust. 3 ustawy, jeśli korekta nie dotyczy wartości zamówienia i jednocześnie zmienia wysokość podstawy opodatkowania lub podatku, należy wprowadzić zapis wg stanu przed korektą i zapis w stanie po korekcie w celu potwierdzenia braku zmiany wartości danej pozycji faktury")]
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
		
		public FakturaFAFaWiersz() {
		}
		
		public FakturaFAFaWiersz(decimal qty, string jm, decimal cenaNetto, string indeksTowarowy, TStawkaPodatku stawkaPodatku, string opisWiersza, int nrWiersza = 0) {
			if(nrWiersza != 0)
				NrWierszaFa = nrWiersza.ToString();
			Indeks = indeksTowarowy;
			P_7 = opisWiersza;
			P_8A = jm;
			P_8B = qty;
			P_9A = cenaNetto;
			P_11 = System.Math.Round(qty * cenaNetto, 2, System.MidpointRounding.AwayFromZero);
			P_12 = stawkaPodatku;
			P_11Vat = System.Math.Round(P_11 * (TaxRate() / 100), 2, System.MidpointRounding.AwayFromZero);
			P_11A = P_11 + P_11Vat;
			P_9B = cenaNetto * (1 + TaxRate() / 100);
		}
		
		public decimal TaxRate() {
			if(!P_12Specified)
				throw new System.Exception("Pole stawki podatku (P_12) nie zostało ustawione");
			switch(P_12) {
				case TStawkaPodatku.NP:
				case TStawkaPodatku.NPUE:
				case TStawkaPodatku.NPO:
				case TStawkaPodatku.zw:
				case TStawkaPodatku.oo:
					return 0;
					default:
						var field = P_12.GetType().GetMember(P_12.ToString()).FirstOrDefault();
						if(field != null) {
							var attribute = field.GetCustomAttributes(typeof(XmlEnumAttribute), true).FirstOrDefault() as XmlEnumAttribute;
							decimal rate;
							if(attribute == null || !decimal.TryParse(attribute.Name, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out rate))
								return 0;
							return rate;
						} else
							throw new System.Exception(string.Format("Błąd wyliczenia stawki podatku dla wybranej wartości {0}", P_12));
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool UU_IDSpecified {
			get {
				return this.uU_IDFieldSpecified;
			}
			set {
				this.uU_IDFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool P_7Specified {
			get {
				return this.p_7FieldSpecified;
			}
			set {
				this.p_7FieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool IndeksSpecified {
			get {
				return this.indeksFieldSpecified;
			}
			set {
				this.indeksFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool GTINSpecified {
			get {
				return this.gTINFieldSpecified;
			}
			set {
				this.gTINFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool PKWiUSpecified {
			get {
				return this.pKWiUFieldSpecified;
			}
			set {
				this.pKWiUFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool CNSpecified {
			get {
				return this.cnFieldSpecified;
			}
			set {
				this.cnFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool PKOBSpecified {
			get {
				return this.pKOBFieldSpecified;
			}
			set {
				this.pKOBFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool P_8ASpecified {
			get {
				return this.p_8AFieldSpecified;
			}
			set {
				this.p_8AFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool NrWierszaFaSpecified{ get; set; }

		[System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
		[HelpInfo(@"Kolejny numer wiersza faktury")]
		public string NrWierszaFa {
			get {
				return this.nrWierszaFaField;
			}
			set {
				this.nrWierszaFaField = value;
				NrWierszaFaSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[HelpInfo(@"Uniwersalny unikalny numer wiersza faktury")]
		public string UU_ID {
			get {
				return this.uU_IDField;
			}
			set {
				this.uU_IDField = value;
				this.uU_IDFieldSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="date")]
		[HelpInfo(@"Data dokonania lub zakończenia dostawy towarów lub wykonania usługi lub data otrzymania zapłaty, o której mowa w art. 106b ust. 1 pkt 4 ustawy, o ile taka data jest określona i różni się od daty wystawienia faktury. Pole wypełnia się dla przypadku, gdy dla poszczególnych pozycji faktury występują różne daty")]
		public System.DateTime P_6A {
			get {
				return this.p_6AField;
			}
			set {
				this.p_6AField = value;
				this.p_6AFieldSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool P_6ASpecified {
			get {
				return this.p_6AFieldSpecified;
			}
			set {
				this.p_6AFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[HelpInfo(@"Nazwa (rodzaj) towaru lub usługi. Pole opcjonalne wyłącznie dla przypadku określonego w art 106j ust. 3 pkt 2 ustawy (faktura korygująca)")]
		public string P_7 {
			get {
				return this.p_7Field;
			}
			set {
				this.p_7Field = value;
				this.p_7FieldSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[HelpInfo(@"Pole przeznaczone do wpisania wewnętrznego kodu towaru lub usługi nadanego przez podatnika albo dodatkowego opisu")]
		public string Indeks {
			get {
				return this.indeksField;
			}
			set {
				this.indeksField = value;
				this.indeksFieldSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[HelpInfo(@"Globalny numer jednostki handlowej")]
		public string GTIN {
			get {
				return this.gTINField;
			}
			set {
				this.gTINField = value;
				this.gTINFieldSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[HelpInfo(@"Symbol Polskiej Klasyfikacji Wyrobów i Usług")]
		public string PKWiU {
			get {
				return this.pKWiUField;
			}
			set {
				this.pKWiUField = value;
				this.pKWiUFieldSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[HelpInfo(@"Symbol Nomenklatury Scalonej")]
		public string CN {
			get {
				return this.cnField;
			}
			set {
				this.cnField = value;
				this.cnFieldSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[HelpInfo(@"Symbol Polskiej Klasyfikacji Obiektów Budowlanych")]
		public string PKOB {
			get {
				return this.pKOBField;
			}
			set {
				this.pKOBField = value;
				this.pKOBFieldSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[HelpInfo(@"Miara dostarczonych towarów lub zakres wykonanych usług. Pole opcjonalne dla przypadku określonego w art. 106e ust. 5 pkt 3 ustawy")]
		public string P_8A {
			get {
				return this.p_8AField;
			}
			set {
				this.p_8AField = value;
				this.p_8AFieldSpecified = true;
			}
		}
		
		[HelpInfo(@"Ilość (liczba) dostarczonych towarów lub zakres wykonanych usług. Pole opcjonalne dla przypadku określonego w art. 106e ust. 5 pkt 3 ustawy")]
		public decimal P_8B {
			get {
				return this.p_8BField;
			}
			set {
				this.p_8BField = value;
				this.p_8BFieldSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool P_8BSpecified {
			get {
				return this.p_8BFieldSpecified;
			}
			set {
				this.p_8BFieldSpecified = value;
			}
		}
		
		[HelpInfo(@"Cena jednostkowa towaru lub usługi bez kwoty podatku (cena jednostkowa netto). Pole opcjonalne dla przypadków określonych w art. 106e ust. 2 i 3 oraz ust. 5 pkt 3 ustawy")]
		public decimal P_9A {
			get {
				return this.p_9AField;
			}
			set {
				this.p_9AField = value;
				this.p_9AFieldSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool P_9ASpecified {
			get {
				return this.p_9AFieldSpecified;
			}
			set {
				this.p_9AFieldSpecified = value;
			}
		}
		
		[HelpInfo(@"Cena wraz z kwotą podatku (cena jednostkowa brutto), w przypadku zastosowania art. 106e ust. 7 i 8 ustawy")]
		public decimal P_9B {
			get {
				return this.p_9BField;
			}
			set {
				this.p_9BField = value;
				this.p_9BFieldSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool P_9BSpecified {
			get {
				return this.p_9BFieldSpecified;
			}
			set {
				this.p_9BFieldSpecified = value;
			}
		}
		
		[HelpInfo(@"Kwoty wszelkich opustów lub obniżek cen, w tym w formie rabatu z tytułu wcześniejszej zapłaty, o ile nie zostały one uwzględnione w cenie jednostkowej netto, a w przypadku stosowania art. 106e ust. 7 ustawy w cenie jednostkowej brutto. Pole opcjonalne dla przypadków określonych w art. 106e ust. 2 i 3 oraz ust. 5 pkt 1 ustawy")]
		public decimal P_10 {
			get {
				return this.p_10Field;
			}
			set {
				this.p_10Field = value;
				this.p_10FieldSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool P_10Specified {
			get {
				return this.p_10FieldSpecified;
			}
			set {
				this.p_10FieldSpecified = value;
			}
		}
		
		[HelpInfo(@"Wartość dostarczonych towarów lub wykonanych usług, objętych transakcją, bez kwoty podatku (wartość sprzedaży netto). Pole opcjonalne dla przypadków określonych w art. 106e ust. 2 i 3 oraz ust. 5 pkt 3 ustawy")]
		public decimal P_11 {
			get {
				return this.p_11Field;
			}
			set {
				this.p_11Field = value;
				this.p_11FieldSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool P_11Specified {
			get {
				return this.p_11FieldSpecified;
			}
			set {
				this.p_11FieldSpecified = value;
			}
		}
		
		[HelpInfo(@"Wartość sprzedaży brutto, w przypadku zastosowania art. 106e ust. 7 i 8 ustawy")]
		public decimal P_11A {
			get {
				return this.p_11AField;
			}
			set {
				this.p_11AField = value;
				this.p_11AFieldSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool P_11ASpecified {
			get {
				return this.p_11AFieldSpecified;
			}
			set {
				this.p_11AFieldSpecified = value;
			}
		}
		
		[HelpInfo(@"Kwota podatku w przypadku, o którym mowa w art. 106e ust. 10 ustawy")]
		public decimal P_11Vat {
			get {
				return this.p_11VatField;
			}
			set {
				this.p_11VatField = value;
				this.p_11VatFieldSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool P_11VatSpecified {
			get {
				return this.p_11VatFieldSpecified;
			}
			set {
				this.p_11VatFieldSpecified = value;
			}
		}
		
		[HelpInfo(@"Stawka podatku. Pole opcjonalne dla przypadków określonych w art. 106e ust. 2, 3, ust. 4 pkt 3 i ust. 5 pkt 3 ustawy")]
		public TStawkaPodatku P_12 {
			get {
				return this.p_12Field;
			}
			set {
				this.p_12Field = value;
				this.p_12FieldSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool P_12Specified {
			get {
				return this.p_12FieldSpecified;
			}
			set {
				this.p_12FieldSpecified = value;
			}
		}
		
		[HelpInfo(@"Stawka podatku od wartości dodanej w przypadku, o którym mowa w dziale XII w rozdziale 6a ustawy")]
		public decimal P_12_XII {
			get {
				return this.p_12_XIIField;
			}
			set {
				this.p_12_XIIField = value;
				this.p_12_XIIFieldSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool P_12_XIISpecified {
			get {
				return this.p_12_XIIFieldSpecified;
			}
			set {
				this.p_12_XIIFieldSpecified = value;
			}
		}
		
		[HelpInfo(@"Znacznik dla towaru lub usługi wymienionych w załączniku nr 15 do ustawy - wartość ""1""")]
		public TWybor1 P_12_Zal_15 {
			get {
				return this.p_12_Zal_15Field;
			}
			set {
				this.p_12_Zal_15Field = value;
				this.p_12_Zal_15FieldSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool P_12_Zal_15Specified {
			get {
				return this.p_12_Zal_15FieldSpecified;
			}
			set {
				this.p_12_Zal_15FieldSpecified = value;
			}
		}
		
		[HelpInfo(@"Kwota podatku akcyzowego zawarta w cenie towaru")]
		public decimal KwotaAkcyzy {
			get {
				return this.kwotaAkcyzyField;
			}
			set {
				this.kwotaAkcyzyField = value;
				this.kwotaAkcyzyFieldSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool KwotaAkcyzySpecified {
			get {
				return this.kwotaAkcyzyFieldSpecified;
			}
			set {
				this.kwotaAkcyzyFieldSpecified = value;
			}
		}
		
		[HelpInfo(@"Oznaczenie dotyczące dostawy towarów i świadczenia usług")]
		public TGTU GTU {
			get {
				return this.gTUField;
			}
			set {
				this.gTUField = value;
				this.gTUFieldSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool GTUSpecified {
			get {
				return this.gTUFieldSpecified;
			}
			set {
				this.gTUFieldSpecified = value;
			}
		}
		
		[HelpInfo(@"Oznaczenie dotyczące procedury")]
		public TOznaczenieProcedury Procedura {
			get {
				return this.proceduraField;
			}
			set {
				this.proceduraField = value;
				this.proceduraFieldSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ProceduraSpecified {
			get {
				return this.proceduraFieldSpecified;
			}
			set {
				this.proceduraFieldSpecified = value;
			}
		}
		
		[HelpInfo(@"Kurs waluty stosowany do wyliczenia kwoty podatku w przypadkach, o których mowa w Dziale VI ustawy")]
		public decimal KursWaluty {
			get {
				return this.kursWalutyField;
			}
			set {
				this.kursWalutyField = value;
				this.kursWalutyFieldSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool KursWalutySpecified {
			get {
				return this.kursWalutyFieldSpecified;
			}
			set {
				this.kursWalutyFieldSpecified = value;
			}
		}
		
		[HelpInfo(@"Znacznik stanu przed korektą w przypadku faktury korygującej lub faktury korygującej fakturę wystawioną w związku z art. 106f ust. 3 ustawy, w przypadku gdy korekta dotyczy danych wykazanych w pozycjach faktury i jest dokonywana w sposób polegający na wykazaniu danych przed korektą i po korekcie jako osobnych wierszy z odrębną numeracją oraz w przypadku potwierdzania braku zmiany wartości danej pozycji")]
		public TWybor1 StanPrzed {
			get {
				return this.stanPrzedField;
			}
			set {
				this.stanPrzedField = value;
				this.stanPrzedFieldSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool StanPrzedSpecified {
			get {
				return this.stanPrzedFieldSpecified;
			}
			set {
				this.stanPrzedFieldSpecified = value;
			}
		}
		
		public bool Validate(List<string> errorLogger) {
			var toValidate = new List<string> {"NrWierszaFa", "UU_ID", "P_6A", "P_7", "Indeks", "GTIN", "PKWiU", "CN", "PKOB", "P_8A", "P_8B", "P_9A", "P_9B", "P_10", "P_11", "P_11A", "P_11Vat", "P_12", "P_12_XII", "KwotaAkcyzy", "GTU", "Procedura", "KursWaluty"};
			return ValidationHelper.KSeFObjectValidate(this, toValidate, errorLogger);
		}

		private bool ValidateField(string fieldName, out string errorMessage, List<string> errorLogger = null) {
			var valid = true;
			errorMessage = null;
			if(!ValidationHelper.HasValueSet(this, fieldName, ValidationOptions.COMDoNotThrowErrors, errorLogger))
				return true;
			switch(fieldName) {
				case "NrWierszaFa":
					int x;
					valid = NrWierszaFaSpecified && int.TryParse(NrWierszaFa, out x) && NrWierszaFa != "0";
					errorMessage = "Pole [NrWierszaFa] powinno być liczbą naturalną większą od zera";
					break;
				case "UU_ID":
					valid = UU_ID != null && UU_ID.Length >= 1 && UU_ID.Length <= 50;
					errorMessage = "Długość pola [FakturaFAFaWiersz].[UU_ID] powinna być z zakresu od 1 do 50 znaków";
					break;
				case "P_6A":
					valid = P_6A >= System.DateTime.Parse("2006-01-01") && P_6A <= System.DateTime.Parse("2050-01-01") && ValidationHelper.MatchXsdPattern(P_6A.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture), "((\\d{4})-(\\d{2})-(\\d{2}))");
					errorMessage = "Wartość pola [FakturaFAFaWiersz].[P_6A] powinna być z zakresu od 2006-01-01 do 2050-01-01  i zgodna ze wzorcem ((\\d{4})-(\\d{2})-(\\d{2}))";
					break;
				case "P_7":
					valid = P_7 != null && P_7.Length >= 1 && P_7.Length <= 256;
					errorMessage = "Długość pola [FakturaFAFaWiersz].[P_7] powinna być z zakresu od 1 do 256 znaków";
					break;
				case "Indeks":
					valid = Indeks != null && Indeks.Length >= 1 && Indeks.Length <= 50;
					errorMessage = "Długość pola [FakturaFAFaWiersz].[Indeks] powinna być z zakresu od 1 do 50 znaków";
					break;
				case "GTIN":
					valid = GTIN != null && GTIN.Length >= 1 && GTIN.Length <= 20;
					errorMessage = "Długość pola [FakturaFAFaWiersz].[GTIN] powinna być z zakresu od 1 do 20 znaków";
					break;
				case "PKWiU":
					valid = PKWiU != null && PKWiU.Length >= 1 && PKWiU.Length <= 50;
					errorMessage = "Długość pola [FakturaFAFaWiersz].[PKWiU] powinna być z zakresu od 1 do 50 znaków";
					break;
				case "CN":
					valid = CN != null && CN.Length >= 1 && CN.Length <= 50;
					errorMessage = "Długość pola [FakturaFAFaWiersz].[CN] powinna być z zakresu od 1 do 50 znaków";
					break;
				case "PKOB":
					valid = PKOB != null && PKOB.Length >= 1 && PKOB.Length <= 50;
					errorMessage = "Długość pola [FakturaFAFaWiersz].[PKOB] powinna być z zakresu od 1 do 50 znaków";
					break;
				case "P_8A":
					valid = P_8A != null && P_8A.Length >= 1 && P_8A.Length <= 256;
					errorMessage = "Długość pola [FakturaFAFaWiersz].[P_8A] powinna być z zakresu od 1 do 256 znaków";
					break;
				case "P_8B":
					valid = ValidationHelper.MatchXsdPattern(P_8B.ToString(System.Globalization.CultureInfo.InvariantCulture), "-?([1-9]\\d{0,15}|0)(\\.\\d{1,6})?");
					errorMessage = "Wartość pola [FakturaFAFaWiersz].[P_8B] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\\d{0,15}|0)(\\.\\d{1,6})?";
					break;
				case "P_9A":
					valid = ValidationHelper.MatchXsdPattern(P_9A.ToString(System.Globalization.CultureInfo.InvariantCulture), "-?([1-9]\\d{0,13}|0)(\\.\\d{1,8})?");
					errorMessage = "Wartość pola [FakturaFAFaWiersz].[P_9A] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\\d{0,13}|0)(\\.\\d{1,8})?";
					break;
				case "P_9B":
					valid = ValidationHelper.MatchXsdPattern(P_9B.ToString(System.Globalization.CultureInfo.InvariantCulture), "-?([1-9]\\d{0,13}|0)(\\.\\d{1,8})?");
					errorMessage = "Wartość pola [FakturaFAFaWiersz].[P_9B] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\\d{0,13}|0)(\\.\\d{1,8})?";
					break;
				case "P_10":
					valid = ValidationHelper.MatchXsdPattern(P_10.ToString(System.Globalization.CultureInfo.InvariantCulture), "-?([1-9]\\d{0,13}|0)(\\.\\d{1,8})?");
					errorMessage = "Wartość pola [FakturaFAFaWiersz].[P_10] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\\d{0,13}|0)(\\.\\d{1,8})?";
					break;
				case "P_11":
					valid = ValidationHelper.MatchXsdPattern(P_11.ToString(System.Globalization.CultureInfo.InvariantCulture), "-?([1-9]\\d{0,15}|0)(\\.\\d{1,2})?");
					errorMessage = "Wartość pola [FakturaFAFaWiersz].[P_11] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\\d{0,15}|0)(\\.\\d{1,2})?";
					break;
				case "P_11A":
					valid = ValidationHelper.MatchXsdPattern(P_11A.ToString(System.Globalization.CultureInfo.InvariantCulture), "-?([1-9]\\d{0,15}|0)(\\.\\d{1,2})?");
					errorMessage = "Wartość pola [FakturaFAFaWiersz].[P_11A] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\\d{0,15}|0)(\\.\\d{1,2})?";
					break;
				case "P_11Vat":
					valid = ValidationHelper.MatchXsdPattern(P_11Vat.ToString(System.Globalization.CultureInfo.InvariantCulture), "-?([1-9]\\d{0,15}|0)(\\.\\d{1,2})?");
					errorMessage = "Wartość pola [FakturaFAFaWiersz].[P_11Vat] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\\d{0,15}|0)(\\.\\d{1,2})?";
					break;
				case "P_12_XII":
					valid = P_12_XII >= 0 && P_12_XII <= 100;
					errorMessage = "Wartość pola [FakturaFAFaWiersz].[P_12_XII] powinna być z zakresu od 0 do 100";
					break;
				case "KwotaAkcyzy":
					valid = ValidationHelper.MatchXsdPattern(KwotaAkcyzy.ToString(System.Globalization.CultureInfo.InvariantCulture), "-?([1-9]\\d{0,15}|0)(\\.\\d{1,2})?");
					errorMessage = "Wartość pola [FakturaFAFaWiersz].[KwotaAkcyzy] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\\d{0,15}|0)(\\.\\d{1,2})?";
					break;
				case "KursWaluty":
					valid = ValidationHelper.MatchXsdPattern(KursWaluty.ToString(System.Globalization.CultureInfo.InvariantCulture), "-?([1-9]\\d{0,15}|0)(\\.\\d{1,6})?");
					errorMessage = "Wartość pola [FakturaFAFaWiersz].[KursWaluty] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\\d{0,15}|0)(\\.\\d{1,6})?";
					break;
				default:
					valid = true;
					errorMessage = null;
					break;
			}
			return valid;
		}
	}
}
