namespace Talberix.KSeF
{
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Xml.Serialization;

    [GeneratedCode("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
    [HelpInfo("Numery faktur zaliczkowych lub ich numery KSeF, jeśli zostały wystawione z użyciem KSeF")]
    public class FakturaFAFakturaZaliczkowa
	{
		
		private string _nrKSeFFaZaliczkowej;
		
		private bool _nrKSeFFaZaliczkowejSpecified;
		
		private TWybor1 _nrKSeFZN;

		private bool _nrKSeFZNSpecified;

		private string _nrFaZaliczkowej;
		
		private bool _nrFaZaliczkowejSpecified;
		
		private object itemsField;
		
		private ItemsChoiceType7 itemsElementNameField;

		public string NrKSeFFaZaliczkowej {
			get {
				return this._nrKSeFFaZaliczkowej;
			}
			set {
				this._nrKSeFFaZaliczkowej = value;
				this._nrKSeFFaZaliczkowejSpecified = true;
			}
		}
		
		[XmlIgnore()]
		public bool NrKSeFFaZaliczkowejSpecified {
			get {
				return this._nrKSeFFaZaliczkowejSpecified;
			}
			set {
				this._nrKSeFFaZaliczkowejSpecified = value;
			}
		}
		
		public TWybor1 NrKSeFZN {
			get {
				return this._nrKSeFZN;
			}
			set {
				this._nrKSeFZN = value;
				this._nrKSeFZNSpecified = true;
			}
		}
				
		[XmlIgnore()] 
		public bool NrKSeFZNSpecified {                
			get 
			{ 
				return this._nrKSeFZNSpecified;
			}                 
			set 
			{ 
				this._nrKSeFZNSpecified = value;
			} 
		}

		public string NrFaZaliczkowej {
			get {
				return this._nrFaZaliczkowej;
			}
			set {
				this._nrFaZaliczkowej = value;
				this._nrFaZaliczkowejSpecified = true;
			}
		}
		
		[XmlIgnore()]
		public bool NrFaZaliczkowejSpecified {
			get {
				return this._nrFaZaliczkowejSpecified;
			}
			set {
				this._nrFaZaliczkowejSpecified = value;
			}
		}
	}
}
