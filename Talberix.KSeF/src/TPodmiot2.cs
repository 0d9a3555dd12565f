using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using Talberix.KSeF.Extensions;

namespace Talberix.KSeF
{
    /// <summary>
    /// Zestaw danych identyfikacyjnych oraz danych adresowych nabywcy
    /// </summary>
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://crd.gov.pl/wzor/2025/06/25/13775/")]
    [HelpInfo(@"Zestaw danych identyfikacyjnych oraz danych adresowych nabywcy")]
    public class TPodmiot2
    {
        /// <param name="errorLogger">Reference to list that will contain validation errors, if any. NOTE: Existing items will not be erased.</param>
        public virtual bool Validate(List<string> errorLogger)
        {
            List<string> fieldsToValidate = new List<string>() { "Nazwa", "KodUE", "NrVatUE", "NIP", "BrakID", "NrID" };
            return ValidationHelper.KSeFObjectValidate(this, fieldsToValidate, errorLogger);
        }

        protected virtual bool ValidateField(string fieldName, out string errorMessage, List<string> errorLogger = null)
        {
            bool validationStatus = true;
            errorMessage = null;
            if (!ValidationHelper.HasValueSet(this, fieldName, ValidationOptions.COMDoNotThrowErrors, errorLogger))
            {
                return true;
            }

            switch (fieldName)
            {
                case "Nazwa": validationStatus = this.Nazwa != null && this.Nazwa.Length >= 1 && this.Nazwa.Length <= 512; errorMessage = "Długość pola [TPodmiot2].[Nazwa] powinna być z zakresu od 1 do 512 znaków"; break;
                case "KodUE":
                case "NrVatUE": validationStatus = this.NrVatUESpecified == this.KodUESpecified; errorMessage = "W wypadku podmiotu UE oba pola [KodUE] i [NrVatUE] muszą być wypełnione"; break;
                case "NIP": validationStatus = !this.NIPSpecified || !(this.NrVatUESpecified || this.KodUESpecified || this.NrIDSpecified || this.KodKrajuSpecified || this.BrakIDSpecified); errorMessage = "Jeśli podany jest polski numer NIP żaden inny identyfikator podatkowy nie może być wypełniony"; break;
                case "BrakID": validationStatus = !this.BrakIDSpecified || !(this.NrVatUESpecified || this.KodUESpecified || this.NrIDSpecified || this.KodKrajuSpecified || this.NIPSpecified); errorMessage = "Zaznaczono BrakID, ale podano inny identyfikator podatkowy"; break;
                case "NrID": validationStatus = !this.NrIDSpecified || !(this.NrVatUESpecified || this.KodUESpecified || this.BrakIDSpecified || this.NIPSpecified); errorMessage = "Zaznaczono NrID, ale podano inny identyfikator podatkowy"; break;
                default: validationStatus = true; errorMessage = null; break;
            }
            return validationStatus;
        }

        #region Specified fields
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BrakIDSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KodKrajuSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KodUESpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NIPSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NrIDSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NrVatUESpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NazwaSpecified { get { return this.nazwaFieldSpecified; } set { this.nazwaFieldSpecified = value; } }

        #endregion

        #region Fields

        object itemsField;
        TWybor1 BrakIDField;
        TKodKraju KodKrajuField;
        TKodyKrajowUE KodUEField;
        string NIPField;
        string NrIDField;
        string NrVatUEField;
        WyborWybranaIdentyfikacja itemsElementNameField;
        string nazwaField;
        bool nazwaFieldSpecified;
        #endregion

        #region Public Properties
        public TWybor1 BrakID
        {
            get
            {
                return this.BrakIDField;
            }
            set
            {
                this.BrakIDField = value;
                this.BrakIDSpecified = true;

            }
        }

        public TKodKraju KodKraju
        {
            get
            {
                return this.KodKrajuField;
            }
            set
            {
                this.KodKrajuField = value;
                this.KodKrajuSpecified = true;

            }
        }

        public TKodyKrajowUE KodUE
        {
            get
            {
                return this.KodUEField;
            }
            set
            {
                this.KodUEField = value;
                this.KodUESpecified = true;

            }
        }

        public string NIP
        {
            get
            {
                return this.NIPField;
            }
            set
            {
                this.NIPField = value;
                this.NIPSpecified = true;

            }
        }

        public string NrID
        {
            get
            {
                return this.NrIDField;
            }
            set
            {
                this.NrIDField = value;
                this.NrIDSpecified = true;

            }
        }

        public string NrVatUE
        {
            get
            {
                return this.NrVatUEField;
            }
            set
            {
                this.NrVatUEField = value;
                this.NrVatUESpecified = true;

            }
        }

        public object Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public WyborWybranaIdentyfikacja WybranaIdentyfikacja
        {
            get
            {
                return this.itemsElementNameField;
            }
            set
            {
                this.itemsElementNameField = value;
                this.SetRelatedFieldsFromEnum(value);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        [HelpInfo(@"Imię i nazwisko lub nazwa")]
        public string Nazwa
        {
            get
            {
                return this.nazwaField;
            }
            set
            {
                this.nazwaField = value;
                this.nazwaFieldSpecified = true;

            }
        }

        #endregion
    }
}
