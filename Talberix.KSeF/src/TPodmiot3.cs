using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;


namespace Talberix.KSeF
{
    /// <summary>
    /// Zestaw danych identyfikacyjnych oraz danych adresowych podmiotów trzecich
    /// </summary>
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [HelpInfo(@"Zestaw danych identyfikacyjnych oraz danych adresowych podmiotów trzecich")]
    public class TPodmiot3
    {
        /// <param name="errorLogger">Reference to list that will contain validation errors, if any. NOTE: Existing items will not be erased.</param>
        public bool Validate(List<string> errorLogger)
        {
            List<string> fieldsToValidate = new List<string>() { "IDWew" };
            return ValidationHelper.KSeFObjectValidate(this, fieldsToValidate, errorLogger);
        }

        protected bool ValidateField(string fieldName, out string errorMessage, List<string> errorLogger = null)
        {
            bool validationStatus = true;
            errorMessage = null;
            if (!ValidationHelper.HasValueSet(this, fieldName, ValidationOptions.COMDoNotThrowErrors, errorLogger))
            {
                return true;
            }

            switch (fieldName)
            {
                case "IDWew": validationStatus = true; break;
                default: validationStatus = true; errorMessage = null; break;
            }
            return validationStatus;
        }
        #region Specified fields
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDWewSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NazwaSpecified { get { return this.nazwaFieldSpecified; } set { this.nazwaFieldSpecified = value; } }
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

        #endregion

        #region Fields

        string IDWewField;
        string nazwaField;
        bool nazwaFieldSpecified;
        TWybor1 BrakIDField;
        TKodKraju KodKrajuField;
        TKodyKrajowUE KodUEField;
        string NIPField;
        string NrIDField;
        string NrVatUEField;
        #endregion

        #region Public Properties
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string IDWew
        {
            get
            {
                return this.IDWewField;
            }
            set
            {
                this.IDWewField = value;
                this.IDWewSpecified = true;

            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 9)]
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 10, DataType = "token")]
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
