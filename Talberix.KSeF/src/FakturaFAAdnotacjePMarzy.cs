namespace Talberix.KSeF
{
    using System.Collections.Generic;
    using System.Xml.Serialization;
using Talberix.KSeF.Extensions;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://crd.gov.pl/wzor/2025/06/25/13775/")]
    public class FakturaFAAdnotacjePMarzy {
        private TWybor1 P_PMarzyField;
        
        private TWybor1 P_PMarzyNField;
        
        private TWybor1 P_PMarzy_2Field;
        
        private TWybor1 P_PMarzy_3_1Field;
        
        private TWybor1 P_PMarzy_3_2Field;
        
        private TWybor1 P_PMarzy_3_3Field;
        
        private TWyborProceduraMarzy itemsElementNameField;
        public bool Validate(List<string> errorLogger)
        {
            List<string> specifiedFields = new List<string>() { "P_PMarzy", "P_PMarzyN", "P_PMarzy_2", "P_PMarzy_3_1", "P_PMarzy_3_2", "P_PMarzy_3_3" };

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
                case "P_PMarzyN":

                    if (P_PMarzyNSpecified)
                    {
                        isValid = !P_PMarzySpecified;
                    }
                    else
                    {
                        isValid = true;
                    }

                    errorMessage = "Pola P_PMarzy i P_PMarzyN nie mogą mieć wartości \"1\" jednocześnie";
                    break;

                case "P_PMarzy":
                    if (P_PMarzySpecified)
                    {
                        if (!P_PMarzyNSpecified)
                            isValid = (P_PMarzy_2Specified | P_PMarzy_3_1Specified | P_PMarzy_3_2Specified | P_PMarzy_3_3Specified) == true;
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
                        if ((P_PMarzy_2Specified | P_PMarzy_3_1Specified | P_PMarzy_3_2Specified | P_PMarzy_3_3Specified) == false)
                            errorMessage = fieldName + ": Należy wybrać jedną z podstaw procedury marży (P_PMarzy_2Specified | P_PMarzy_3_1Specified | P_PMarzy_3_2Specified | P_PMarzy_3_3Specified)";
                        else if (P_PMarzyN == TWybor1.Wybor1)
                            errorMessage = "Pola P_PMarzy i P_PMarzyN nie mogą mieć wartości \"1\" jednocześnie";
                    }

                    break;

                case "P_PMarzy_2":
                case "P_PMarzy_3_1":
                case "P_PMarzy_3_2":
                case "P_PMarzy_3_3":
                    if ((bool)GetType().GetProperty(fieldName + "Specified").GetValue(this, null))
                        isValid = this.SpecifiedPropertiesCount(new[] { "P_PMarzy_2", "P_PMarzy_3_1", "P_PMarzy_3_2", "P_PMarzy_3_3" }) == 1;
                    else
                        isValid = true;

                    errorMessage = "Spośród pól [P_PMarzy_2|P_PMarzy_3_1|P_PMarzy_3_2|P_PMarzy_3_3] zaznaczone może być tylko jedno";
                    break;

                default:
                    isValid = true;
                    errorMessage = null;
                    break;
            }

            return isValid;
        }


        public FakturaFAAdnotacjePMarzy() {
            this.ItemsElementName = TWyborProceduraMarzy.P_PMarzyN;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_PMarzySpecified
        {
            get;
            set;
        }
        public TWybor1 P_PMarzy {
            get {
                return this.P_PMarzyField;
            }
            set {
                this.P_PMarzyField = value;
                this.P_PMarzySpecified = true;
                this.P_PMarzyNSpecified = false;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_PMarzyNSpecified
        {
            get;
            set;
        }

        public TWybor1 P_PMarzyN {
            get {
                return this.P_PMarzyNField;
            }
            set {
                this.P_PMarzyNField = value;
                this.P_PMarzyNSpecified = true;
                this.P_PMarzySpecified = false;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_PMarzy_2Specified
        {
            get;
            set;
        }
        public TWybor1 P_PMarzy_2 {
            get {
                return this.P_PMarzy_2Field;
            }
            set {
                this.P_PMarzy_2Field = value;
                this.P_PMarzy_2Specified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_PMarzy_3_1Specified
        {
            get;
            set;
        }
        public TWybor1 P_PMarzy_3_1 {
            get {
                return this.P_PMarzy_3_1Field;
            }
            set {
                this.P_PMarzy_3_1Field = value;
                this.P_PMarzy_3_1Specified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_PMarzy_3_2Specified
        {
            get;
            set;
        }
        public TWybor1 P_PMarzy_3_2 {
            get {
                return this.P_PMarzy_3_2Field;
            }
            set {
                this.P_PMarzy_3_2Field = value;
                this.P_PMarzy_3_2Specified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_PMarzy_3_3Specified
        {
            get;
            set;
        }
        public TWybor1 P_PMarzy_3_3 {
            get {
                return this.P_PMarzy_3_3Field;
            }
            set {
                this.P_PMarzy_3_3Field = value;
                this.P_PMarzy_3_3Specified = true;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TWyborProceduraMarzy ItemsElementName {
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
