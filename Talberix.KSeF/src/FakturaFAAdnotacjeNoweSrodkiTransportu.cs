namespace Talberix.KSeF
{
    using System.Collections.Generic;
    using System.Xml.Serialization;
using Talberix.KSeF.Extensions;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://crd.gov.pl/wzor/2025/06/25/13775/")]
    public class FakturaFAAdnotacjeNoweSrodkiTransportu {
        private List<FakturaFAAdnotacjeNoweSrodkiTransportuNowySrodekTransportu> NowySrodekTransportuField;
        private TWybor1 P_22NField;
        private TWybor1 P_22Field;
        private TWybor1_2 P_42_5Field;
        private TWyborNoweSrodkiTransportu itemsElementNameField;
        public bool Validate(List<string> errorLogger)
        {
            List<string> specifiedFields = new List<string>() { "P_22", "P_22N", "P_42_5", "NowySrodekTransportu" };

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
                case "P_22N":

                    if (P_22NSpecified)
                    {
                        if (!P_22Specified)
                            isValid = (NowySrodekTransportu?.Count ?? 0) == 0;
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
                        if (NowySrodekTransportu != null)
                            errorMessage = "Pole P_22N=1, ale wypełniono pole NowySrodekTransportu";
                        else if (P_22N == TWybor1.Wybor1)
                            errorMessage = "Pola P_22 i P_22N nie mogą mieć wartości \"1\" jednocześnie";
                    }


                    break;

                case "P_22":
                    if (P_22Specified)
                    {
                        if (!P_22NSpecified)
                            isValid = (NowySrodekTransportu?.Count ?? 0) != 0 && P_42_5Specified;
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
                        if ((NowySrodekTransportu?.Count ?? 0) == 0 || !P_42_5Specified)
                            errorMessage = "Pole P_22=1, ale nie wypełniono szczegółów (NowySrodekTransportu lub P_42_5).";
                        else if (P_22N == TWybor1.Wybor1)
                            errorMessage = "Pola P_22 i P_22N nie mogą mieć wartości \"1\" jednocześnie";
                    }
                    break;

                case "P_42_5":
                    if (P_42_5 != TWybor1_2.Wybor2 && !P_22NSpecified)
                        isValid = (NowySrodekTransportu?.Count ?? 0) != 0;
                    else
                        isValid = P_42_5 == TWybor1_2.Wybor2;

                    errorMessage = "Niepoprawna wartość pola " + fieldName + " lub pól powiązanych";
                    if (!isValid)
                    {
                        if ((NowySrodekTransportu?.Count ?? 0) == 0)
                            errorMessage = "Pole P_42_5=1, ale nie wypełniono szczegółów (NowySrodekTransportu)";
                        else if (P_22N == TWybor1.Wybor1)
                            errorMessage = "Pole P_42_5 nie powinno być i P_22N nie mogą mieć wartości \"1\" jednocześnie";
                    }
                    break;

                case "NowySrodekTransportu":
                    if (NowySrodekTransportu.Count != 0)
                        isValid = P_22 == TWybor1.Wybor1;
                    else
                        isValid = true;

                    errorMessage = "Wypełniono NowySrodekTransportu, ale nie ustawiono P_22";
                    break;

                default:
                    isValid = true;
                    errorMessage = null;
                    break;
            }

            return isValid;
        }


        public FakturaFAAdnotacjeNoweSrodkiTransportu() {
            this.P_22N = TWybor1.Wybor1;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NowySrodekTransportu")]
        public List<FakturaFAAdnotacjeNoweSrodkiTransportuNowySrodekTransportu> NowySrodekTransportu {
            get {

                if ((this.NowySrodekTransportuField == null && !ValidationOptions.SuspendLazyObjectInitialization))
                {
                    this.NowySrodekTransportuField = new List<FakturaFAAdnotacjeNoweSrodkiTransportuNowySrodekTransportu>();
                }

                return this.NowySrodekTransportuField;
            }
            set {
                this.NowySrodekTransportuField = value;
                if (value?.Count > 0)
                    this.P_22 = TWybor1.Wybor1;
            }
        }
        
        public TWybor1 P_22N {
            get {
                return this.P_22NField;
            }
            set {
                this.P_22NField = value;
                this.P_22NSpecified = true;
                this.P_22Specified = false;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_22NSpecified
        {
            get;
            set;
        }

        public TWybor1 P_22 {
            get {
                return this.P_22Field;
            }
            set {
                this.P_22Field = value;
                this.P_22Specified = true;
                this.P_22NSpecified = false;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_22Specified
        {
            get;
            set;
        }

        public TWybor1_2 P_42_5 {
            get {
                return this.P_42_5Field;
            }
            set {
                this.P_42_5Field = value;
                this.P_42_5Specified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_42_5Specified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TWyborNoweSrodkiTransportu ItemsElementName {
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
