using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Talberix.KSeF.Attributes;
using Talberix.KSeF.Extensions;


namespace Talberix.KSeF.FA2 {
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://crd.gov.pl/wzor/2023/06/29/12648/")]
    public class FakturaFAAdnotacjePMarzy {
        private TWybor1 P_PMarzyField;
        private TWybor1 P_PMarzyNField;
        private TWybor1 P_PMarzy_2Field;
        private TWybor1 P_PMarzy_3_1Field;
        private TWybor1 P_PMarzy_3_2Field;
        private TWybor1 P_PMarzy_3_3Field;
        private TWyborProceduraMarzy itemsElementNameField;

        public FakturaFAAdnotacjePMarzy() {

            this.ItemsElementName = TWyborProceduraMarzy.P_PMarzyN; 
        }

        [XmlIgnore]
        public bool P_PMarzySpecified { get; set; }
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
        [XmlIgnore()]
        public bool P_PMarzyNSpecified {get; set;}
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

        [XmlIgnore]
        public bool P_PMarzy_2Specified { get; set; }
        public TWybor1 P_PMarzy_2 {
            get {
                return this.P_PMarzy_2Field;
            }
            set {
                this.P_PMarzy_2Field = value;
                this.P_PMarzy_2Specified = true;
            }
        }

        [XmlIgnore]
        public bool P_PMarzy_3_1Specified { get; set; }
        public TWybor1 P_PMarzy_3_1 {
            get {
                return this.P_PMarzy_3_1Field;
            }
            set {
                this.P_PMarzy_3_1Field = value;
                this.P_PMarzy_3_1Specified = true;
            }
        }

        [XmlIgnore]
        public bool P_PMarzy_3_2Specified { get; set; }
        public TWybor1 P_PMarzy_3_2 {
            get {
                return this.P_PMarzy_3_2Field;
            }
            set {
                this.P_PMarzy_3_2Field = value;
                this.P_PMarzy_3_2Specified = true;
            }
        }

        [XmlIgnore]
        public bool P_PMarzy_3_3Specified { get; set; }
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

                this.SetRelatedFieldsFromEnum(value);
            }
        }

        public bool Validate(List<string> errorLogger) {
            List<string> supportedMembers = new List<string>() {"P_PMarzy","P_PMarzyN","P_PMarzy_2","P_PMarzy_3_1","P_PMarzy_3_2","P_PMarzy_3_3"};
            return this.KSeFObjectValidate(supportedMembers, errorLogger);
        }
        private bool ValidateField(string fieldName, out string errorMessage, List<string> errorLogger = null) {
            bool isValid = true;
            errorMessage = null;

            if (!this.HasValueSet(fieldName, ValidationOptions.COMDoNotThrowErrors, errorLogger: errorLogger)) {
                return true;
            }

            switch (fieldName) {
                case nameof(P_PMarzy):
                    isValid = !this.P_PMarzySpecified?true:(this.P_PMarzyNSpecified?false:(this.P_PMarzy_2Specified | this.P_PMarzy_3_1Specified | this.P_PMarzy_3_2Specified | this.P_PMarzy_3_3Specified));
                    errorMessage = $"Niepoprawna wartość pola {fieldName} lub pól powiązanych";
                    if (!isValid) {
                        if(!(this.P_PMarzy_2Specified | this.P_PMarzy_3_1Specified | this.P_PMarzy_3_2Specified | this.P_PMarzy_3_3Specified)) {
                            errorMessage = $"{fieldName}: Należy wybrać jedną z podstaw procedury marży (P_PMarzy_2Specified | P_PMarzy_3_1Specified | P_PMarzy_3_2Specified | P_PMarzy_3_3Specified)"; 
                        } else if(this.P_PMarzyN == TWybor1.Wybor1) {
                            errorMessage = "Pola P_PMarzy i P_PMarzyN nie mogą mieć wartości \"1\" jednocześnie";
                        }
                    }
                    break;
                case nameof(P_PMarzyN):
                    isValid = !this.P_PMarzyNSpecified?true:!this.P_PMarzySpecified;
                    errorMessage = "Pola P_PMarzy i P_PMarzyN nie mogą mieć wartości \"1\" jednocześnie";
                    break;
                case nameof(P_PMarzy_2):
                case nameof(P_PMarzy_3_1):
                case nameof(P_PMarzy_3_2):
                case nameof(P_PMarzy_3_3):
                    isValid = !((bool)this.GetType().GetProperty(fieldName + "Specified").GetValue(this, null))?true:this.SpecifiedPropertiesCount(nameof(P_PMarzy_2),nameof(P_PMarzy_3_1),nameof(P_PMarzy_3_2),nameof(P_PMarzy_3_3)) == 1;
                    errorMessage = "Spośród pól [P_PMarzy_2|P_PMarzy_3_1|P_PMarzy_3_2|P_PMarzy_3_3] zaznaczone może być tylko jedno";
                    break;
                default:
                    isValid = true;
                    errorMessage = null;
                    break;
            }

            return isValid;
        }
        
    }
}
