namespace Talberix.KSeF {
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [HelpInfo("Zestaw danych identyfikacyjnych oraz danych adresowych podmiotów trzecich")]
    public class TPodmiot3_OBSOLETE {
        
        private object itemsField;
        
        private ItemsChoiceType1 itemsElementNameField;
        
        private string nazwaField;

        private bool nazwaFieldSpecified;

		[XmlIgnore()]
		public bool NazwaSpecified
		{
			get
			{
				return this.nazwaFieldSpecified;
			}
			set
			{
				this.nazwaFieldSpecified = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("BrakID", typeof(System.SByte))]
        [System.Xml.Serialization.XmlElementAttribute("IDWew", typeof(string), DataType="token")]
        [System.Xml.Serialization.XmlElementAttribute("KodKraju", typeof(TKodKraju))]
        [System.Xml.Serialization.XmlElementAttribute("KodUE", typeof(TKodyKrajowUE))]
        [System.Xml.Serialization.XmlElementAttribute("NIP", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("NrID", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("NrVatUE", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object Items {
            get {
                if(itemsField == null && !ValidationOptions.SuspendLazyObjectInitialization) itemsField = new List<object>();
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType1 ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [HelpInfo("Imię i nazwisko lub nazwa")]
        public string Nazwa {
            get {
                return this.nazwaField;
            }
            set {
                this.nazwaField = value;
				nazwaFieldSpecified = true;
			}
        }
    }
}
