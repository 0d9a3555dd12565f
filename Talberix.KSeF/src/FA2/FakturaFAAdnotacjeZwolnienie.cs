namespace Talberix.KSeF.FA2
{
    using System.Collections.Generic;
    using Talberix.KSeF.Extensions;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2023/06/29/12648/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class FakturaFAAdnotacjeZwolnienie
    {

        private TWybor1 p_19Field;

        private string P_19AField;

        private string P_19BField;

        private string P_19CField;

        private TWybor1 P_19NField;

        private ZwolnienieChoiceType itemsElementNameField;



        public FakturaFAAdnotacjeZwolnienie()
        {
            this.ItemsElementName = ZwolnienieChoiceType.P_19N;
        }

        /// <remarks/>
        public TWybor1 P_19
        {
            get
            {
                return this.p_19Field;
            }
            set
            {
                this.p_19Field = value;
                this.P_19Specified = true;
                this.P_19NSpecified = false;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool P_19Specified { get; set; }

        /// <summary>
        /// Podstawa prawna wskazująca przepis ustawy albo aktu wydanego na podstawie ustawy, na podstawie którego podatnik stosując zwolnienie nie wykazuje kwoty podatku należnego w deklaracji
        /// </summary>
        public string P_19A
        {
            get
            {
                return this.P_19AField;
            }
            set
            {
                this.P_19AField = value;
                this.P_19ASpecified = true;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool P_19ASpecified { get; set; }

        /// <summary>
        /// Podstawa prawna wskazująca przepis prawa unijnego, na podstawie którego podatnik stosując zwolnienie nie wykazuje kwoty podatku należnego w deklaracji
        /// </summary>
        public string P_19B
        {
            get
            {
                return this.P_19BField;
            }
            set
            {
                this.P_19BField = value;
                this.P_19BSpecified = true;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool P_19BSpecified { get; set; }

        /// <remarks/>
        [XmlIgnore]
        public bool P_19CSpecified { get; set; }

        /// <remarks/>
        public string P_19C
        {
            get
            {
                return this.P_19CField;
            }
            set
            {
                this.P_19CField = value;
                this.P_19CSpecified = true;
            }
        }

        /// <remarks/>
        public TWybor1 P_19N
        {
            get
            {
                return this.P_19NField;
            }
            set
            {
                this.P_19NField = value;
                this.P_19NSpecified = true;
                this.P_19ASpecified = false;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool P_19NSpecified { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [XmlIgnore]
        public ZwolnienieChoiceType ItemsElementName
        {
            get
            {
                return this.itemsElementNameField;
            }
            set
            {
                this.itemsElementNameField = value;
                Utilities.SetRelatedFieldsFromEnum(this, value);
            }
        }

        public bool Validate(List<string> errorLogger)
        {
            var requiredFields = new List<string>() { "P_19N", "P_19", "P_19A", "P_19B", "P_19C" };

            return ValidationHelper.KSeFObjectValidate(this, requiredFields, errorLogger);
        }

#pragma warning disable 
        private bool ValidateField(string fieldName, out string errorMessage, List<string> errorLogger = null)
        {
            bool bValueCorrect = true;
            errorMessage = null;
            if (!ValidationHelper.HasValueSet(this, fieldName,
                ValidationOptions.COMDoNotThrowErrors, errorLogger))
                return true;
            switch (fieldName)
            {
                case "P_19N":
                    if (P_19NSpecified)
                    {
                        if (!P_19Specified)
                            bValueCorrect = (
                                new string[] {this.P_19A, this.P_19B, this.P_19C}.NotEmptyStringsCount() == 0
                                );
                        else
                            bValueCorrect = false;
                    }
                    else
                        bValueCorrect = true;
                        errorMessage = "Niepoprawna wartość pola " + fieldName + " lub pól powiązanych"; 
                        if (!bValueCorrect)
                            if ((new string[] {this.P_19A, this.P_19B, this.P_19C}).NotEmptyStringsCount() != 0) 
                                errorMessage = "Pole P_19N=1, ale wypełniono podstawy zwolnienia."; 
                            else if (P_19N == TWybor1.Wybor1)
                                errorMessage = "Pola P_19 i P_19N nie mogą mieć wartości \"1\" jednocześnie";
                    break;
                case "P_19":
                    if (P_19Specified )
                    {
                        if (!P_19NSpecified)
                            bValueCorrect = (
                                new string[] { this.P_19A, this.P_19B, this.P_19C }.NotEmptyStringsCount() == 1
                                );
                        else
                            bValueCorrect = false;

                    }
                    else
                        bValueCorrect = true;
                    errorMessage = "Niepoprawna wartość pola " + fieldName + " lub pól powiązanych"; 
                    if (!bValueCorrect)
                        if ((new string[] {this.P_19A, this.P_19B, this.P_19C}).NotEmptyStringsCount() != 1) 
                            errorMessage = "Pole P_19=1, ale liczba podstaw zwolnienia (P19_A,P_19B,P_19C) różna od jednego"; 
                        else if (P_19N == TWybor1.Wybor1)
                            errorMessage = "Pola P_19 i P_19N nie mogą mieć wartości \"1\" jednocześnie";
                    break;
                case "P_19A":
                case "P_19B":
                case "P_19C":
                    if (P_19 == TWybor1.Wybor1 && !P_19NSpecified)
                        bValueCorrect = (
                            new string[] { this.P_19A, this.P_19B, this.P_19C }.NotEmptyStringsCount() == 1
                            );
                    else
                        bValueCorrect = false;

                    errorMessage = "Niepoprawna wartość pola " + fieldName + " lub pól powiązanych";
                    if (!bValueCorrect)
                        if ((new string[] { this.P_19A, this.P_19B, this.P_19C }).NotEmptyStringsCount() != 1) 
                            errorMessage = "Tylko jedna podstawa zwolnienia (P19_A,P_19B,P_19C) " +
                                "może być wypełniona";
                        else if (!P_19Specified)
                            errorMessage = "Wypełniono podstawę zwolnienia " + fieldName + ", ale pole P_19 nie jest ustawione na \"1\"";
                    break;
                default:
                    bValueCorrect = true; 
                    errorMessage = null;
                    break;

            }
            return bValueCorrect;
        }
#pragma warning restore 
    }
}
