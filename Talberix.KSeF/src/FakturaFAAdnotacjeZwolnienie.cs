namespace Talberix.KSeF
{
using Talberix.KSeF.Extensions;
    using System.Collections.Generic;
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://crd.gov.pl/wzor/2025/06/25/13775/")]
    public class FakturaFAAdnotacjeZwolnienie {
        private TWybor1 p_19Field;
        
        private string P_19AField;
        
        private string P_19BField;
        
        private string P_19CField;
        
        private TWybor1 P_19NField;
        
        private ZwolnienieChoiceType itemsElementNameField;
        
        public bool Validate(List<string> errorLogger)
        {
            List<string> specifiedFields = new List<string>() { "P_19N", "P_19", "P_19A", "P_19B", "P_19C" };

            return ValidationHelper.KSeFObjectValidate(this, specifiedFields, errorLogger);
        }

        private bool ValidateField(string fieldName, out string errorMessage, List<string> errorLogger = null)
        {
            bool isValid = true;
            errorMessage = null;

            if (!ValidationHelper.HasValueSet(this, fieldName, ValidationOptions.COMDoNotThrowErrors, errorLogger))
            {
                return true; // nie testujemy wartości pustej
            }

            switch (fieldName)
            {

                case "P_19N":

                    if (P_19NSpecified)
                    {
                        if (!P_19Specified)
                            isValid = (new string[] { P_19A, P_19B, P_19C }).NotEmptyStringsCount() == 0;
                        else
                            isValid = false;
                    }
                    else
                    {
                        isValid = true;
                    }

                    errorMessage = "Niepoprawna wartość pola " + fieldName + " lub pól powiązanych";
                    if (!isValid)
                    {
                        if ((new string[] { P_19A, P_19B, P_19C }).NotEmptyStringsCount() != 0)
                            errorMessage = "Pole P_19N=1, ale wypełniono podstawy zwolnienia.";
                        else if (P_19N == TWybor1.Wybor1)
                            errorMessage = "Pola P_19 i P_19N nie mogą mieć wartości \"1\" jednocześnie";
                    }
                    break;

                case "P_19":
                    if (P_19Specified)
                    {
                        if (!P_19NSpecified)
                            isValid = (new string[] { P_19A, P_19B, P_19C }).NotEmptyStringsCount() == 1;
                        else
                            isValid = false;
                    }
                    else
                    {
                        isValid = true;
                    }
                    errorMessage = "Niepoprawna wartość pola " + fieldName + " lub pól powiązanych";
                    if (!isValid)
                    {

                        if ((new string[] { P_19A, P_19B, P_19C }).NotEmptyStringsCount() != 1)
                            errorMessage = "Pole P_19=1, ale liczba podstaw zwolnienia (P19_A,P_19B,P_19C) różna od jednego";
                        else if (P_19N == TWybor1.Wybor1)
                            errorMessage = "Pola P_19 i P_19N nie mogą mieć wartości \"1\" jednocześnie";
                    }
                    break;

                case "P_19A":
                case "P_19B":
                case "P_19C":
                    if (P_19 == TWybor1.Wybor1 && !P_19NSpecified)
                        isValid = (new string[] { P_19A, P_19B, P_19C }).NotEmptyStringsCount() == 1;
                    else
                        isValid = false;

                    errorMessage = "Niepoprawna wartość pola " + fieldName + " lub pól powiązanych";
                    if (!isValid)
                    {
                        if ((new string[] { P_19A, P_19B, P_19C }).NotEmptyStringsCount() != 1)
                            errorMessage = "Tylko jedna podstawa zwolnienia (P19_A,P_19B,P_19C) może być wypełniona";
                        else if (P_19Specified == false)
                            errorMessage = "Wypełniono podstawę zwolnienia " + fieldName + ", ale pole P_19 nie jest ustawione na \"1\"";

                    }
                    break;

                default:
                    isValid = true;
                    errorMessage = null;
                    break;
            }

            return isValid;
        }


        public FakturaFAAdnotacjeZwolnienie() {
            this.ItemsElementName = ZwolnienieChoiceType.P_19N;
        }
        
        public TWybor1 P_19 {
            get {
                return this.p_19Field;
            }
            set {
                this.p_19Field = value;
                this.P_19Specified = true;
                this.P_19NSpecified = false;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_19Specified
        {
            get;
            set;
        }

        public string P_19A {
            get {
                return this.P_19AField;
            }
            set {
                this.P_19AField = value;
                this.P_19ASpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_19ASpecified
        {
            get;
            set;
        }

        public string P_19B {
            get {
                return this.P_19BField;
            }
            set {
                this.P_19BField = value;
                this.P_19BSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_19BSpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_19CSpecified
        {
            get;
            set;
        }
        public string P_19C {
            get {
                return this.P_19CField;
            }
            set {
                this.P_19CField = value;
                this.P_19CSpecified = true;
            }
        }
            
        public TWybor1 P_19N {
            get {
                return this.P_19NField;
            }
            set {
                this.P_19NField = value;
                this.P_19NSpecified = true;
                this.P_19ASpecified = false; 
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_19NSpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ZwolnienieChoiceType ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
                Utilities.SetRelatedFieldsFromEnum(this, value);
            }
        }
    }
}
