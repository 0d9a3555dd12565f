using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;


namespace Talberix.KSeF
{
    /// <summary>
    /// Informacje o rachunku
    /// </summary>
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://crd.gov.pl/wzor/2025/06/25/13775/")]
    [HelpInfo(@"Informacje o rachunku")]
    public class TRachunekBankowy
    {
        /// <param name="errorLogger">Reference to list that will contain validation errors, if any. NOTE: Existing items will not be erased.</param>
        public bool Validate(List<string> errorLogger)
        {
            List<string> fieldsToValidate = new List<string>() { "NrRB", "SWIFT", "NazwaBanku", "OpisRachunku" };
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
                case "NrRB": validationStatus = this.NrRB.Length >= 10 && this.NrRB.Length <= 34; errorMessage = "Wartość pola [TRachunekBankowy].[NrRB] powinna mieć długość od 10 do 34 znaków"; break;
                case "SWIFT": validationStatus = ValidationHelper.MatchXsdPattern(this.SWIFT.ToString(), @"[A-Z]{6}[A-Z0-9]{2}([A-Z0-9]{3}){0,1}"); errorMessage = "Wartość pola [TRachunekBankowy].[SWIFT] musi być zgodna ze wzorcem zgodna ze wzorcem [A-Z]{6}[A-Z0-9]{2}([A-Z0-9]{3}){0,1}"; break;
                case "NazwaBanku": validationStatus = this.NazwaBanku != null && this.NazwaBanku.Length >= 1 && this.NazwaBanku.Length <= 256; errorMessage = "Długość pola [TRachunekBankowy].[NazwaBanku] powinna być z zakresu od 1 do 256 znaków"; break;
                case "OpisRachunku": validationStatus = this.OpisRachunku != null && this.OpisRachunku.Length >= 1 && this.OpisRachunku.Length <= 256; errorMessage = "Długość pola [TRachunekBankowy].[OpisRachunku] powinna być z zakresu od 1 do 256 znaków"; break;
                default: validationStatus = true; errorMessage = null; break;
            }
            return validationStatus;
        }
        #region Specified fields
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SWIFTSpecified { get { return this.sWIFTFieldSpecified; } set { this.sWIFTFieldSpecified = value; } }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NazwaBankuSpecified { get { return this.nazwaBankuFieldSpecified; } set { this.nazwaBankuFieldSpecified = value; } }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OpisRachunkuSpecified { get { return this.opisRachunkuFieldSpecified; } set { this.opisRachunkuFieldSpecified = value; } }

        #endregion

        #region Fields

        string nrRBField;
        string sWIFTField;
        bool sWIFTFieldSpecified;
        TRachunekWlasnyBanku rachunekWlasnyBankuField;
        bool rachunekWlasnyBankuFieldSpecified;
        string nazwaBankuField;
        bool nazwaBankuFieldSpecified;
        string opisRachunkuField;
        bool opisRachunkuFieldSpecified;
        #endregion

        #region Public Properties
        [HelpInfo(@"Pełny numer rachunku")]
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

        [HelpInfo(@"Kod SWIFT")]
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

        [HelpInfo(@"Rachunek własny")]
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RachunekWlasnyBankuSpecified { get { return this.rachunekWlasnyBankuFieldSpecified; } set { this.rachunekWlasnyBankuFieldSpecified = value; } }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        [HelpInfo(@"Nazwa")]
        public string NazwaBanku
        {
            get
            {
                return this.nazwaBankuField;
            }
            set
            {
                this.nazwaBankuField = value;
                this.nazwaBankuFieldSpecified = true;

            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        [HelpInfo(@"Opis rachunku")]
        public string OpisRachunku
        {
            get
            {
                return this.opisRachunkuField;
            }
            set
            {
                this.opisRachunkuField = value;
                this.opisRachunkuFieldSpecified = true;

            }
        }

        #endregion
    }
}
