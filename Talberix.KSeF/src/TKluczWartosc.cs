using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;


namespace Talberix.KSeF
{
    /// <summary>
    /// Typ złożony, klucz-wartość
    /// </summary>
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://crd.gov.pl/wzor/2025/06/25/13775/")]
    [HelpInfo(@"Typ złożony, klucz-wartość")]
    public class TKluczWartosc
    {
        /// <param name="errorLogger">Reference to list that will contain validation errors, if any. NOTE: Existing items will not be erased.</param>
        public bool Validate(List<string> errorLogger)
        {
            List<string> fieldsToValidate = new List<string>() { "Klucz", "Wartosc" };
            return ValidationHelper.KSeFObjectValidate(this, fieldsToValidate, errorLogger);
        }

        private bool ValidateField(string fieldName, out string errorMessage, List<string> errorLogger = null)
        {
            bool validationStatus = true;
            errorMessage = null;
            if (!ValidationHelper.HasValueSet(this, fieldName, ValidationOptions.COMDoNotThrowErrors, errorLogger))
            {
                return true;
            }

            switch (fieldName)
            {
                case "Klucz": validationStatus = this.Klucz != null && this.Klucz.Length >= 1 && this.Klucz.Length <= 256; errorMessage = "Długość pola [TKluczWartosc].[Klucz] powinna być z zakresu od 1 do 256 znaków"; break;
                case "Wartosc": validationStatus = this.Wartosc != null && this.Wartosc.Length >= 1 && this.Wartosc.Length <= 256; errorMessage = "Długość pola [TKluczWartosc].[Wartosc] powinna być z zakresu od 1 do 256 znaków"; break;
                default: validationStatus = true; errorMessage = null; break;
            }
            return validationStatus;
        }
        #region Specified fields
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NrWierszaSpecified { get { return this.nrWierszaFieldSpecified; } set { this.nrWierszaFieldSpecified = value; } }

        #endregion

        #region Fields

        string nrWierszaField;
        bool nrWierszaFieldSpecified;
        string kluczField;
        string wartoscField;
        #endregion

        #region Public Properties
        [System.Xml.Serialization.XmlElementAttribute(DataType = "nonNegativeInteger")]
        [HelpInfo(@"Numer wiersza podany w polu NrWierszaFa lub NrWierszaZam, jeśli informacja odnosi się wyłącznie do danej pozycji faktury")]
        public string NrWiersza
        {
            get
            {
                return this.nrWierszaField;
            }
            set
            {
                this.nrWierszaField = value;
                this.nrWierszaFieldSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        [HelpInfo(@"Klucz")]
        public string Klucz
        {
            get
            {
                return this.kluczField;
            }
            set
            {
                this.kluczField = value;

            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        [HelpInfo(@"Wartość")]
        public string Wartosc
        {
            get
            {
                return this.wartoscField;
            }
            set
            {
                this.wartoscField = value;
            }
        }

        #endregion
    }
}
