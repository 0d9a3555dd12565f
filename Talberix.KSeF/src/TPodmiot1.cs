using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;


namespace Talberix.KSeF
{
    /// <summary>
    /// Zestaw danych identyfikacyjnych oraz danych adresowych podatnika
    /// </summary>
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://crd.gov.pl/wzor/2025/06/25/13775/")]
    [HelpInfo(@"Zestaw danych identyfikacyjnych oraz danych adresowych podatnika")]
    public class TPodmiot1
    {

        /// <param name="errorLogger">Reference to list that will contain validation errors, if any. NOTE: Existing items will not be erased.</param>
        public bool Validate(List<string> errorLogger)
        {
            List<string> fieldsToValidate = new List<string>() { "NIP", "Nazwa" };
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
                case "NIP": validationStatus = ValidationHelper.MatchXsdPattern(this.NIP.ToString(), @"[1-9]((\d[1-9])|([1-9]\d))\d{7}"); errorMessage = "Wartość pola [TPodmiot1].[NIP] musi być zgodna ze wzorcem zgodna ze wzorcem [1-9]((\\d[1-9])|([1-9]\\d))\\d{7}"; break;
                case "Nazwa": validationStatus = this.Nazwa != null && this.Nazwa.Length >= 1 && this.Nazwa.Length <= 512; errorMessage = "Długość pola [TPodmiot1].[Nazwa] powinna być z zakresu od 1 do 512 znaków"; break;
                default: validationStatus = true; errorMessage = null; break;
            }
            return validationStatus;
        }
        #region Fields
        
        string nIPField;
        string nazwaField;
        #endregion

        #region Public Properties

        [HelpInfo(@"Identyfikator podatkowy NIP")]
        public string NIP
        {
            get
            {
                return this.nIPField;
            }
            set
            {
                this.nIPField = value;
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
            }
        }

        #endregion
    }
}
