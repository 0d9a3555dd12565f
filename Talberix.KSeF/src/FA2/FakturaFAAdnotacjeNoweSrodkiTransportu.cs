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
    public class FakturaFAAdnotacjeNoweSrodkiTransportu
    {

        private List<FakturaFAAdnotacjeNoweSrodkiTransportuNowySrodekTransportu> NowySrodekTransportuField;

        private TWybor1 P_22NField;

        private TWybor1 P_22Field;

        private TWybor1_2 P_42_5Field;

        private TWyborNoweSrodkiTransportu itemsElementNameField;



        public FakturaFAAdnotacjeNoweSrodkiTransportu()
        {
            this.P_22N = TWybor1.Wybor1;
        }

        /// <summary>
        /// Szczegółowe informacje dotyczące nowych środków transportu 
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("NowySrodekTransportu")]
        public List<FakturaFAAdnotacjeNoweSrodkiTransportuNowySrodekTransportu> NowySrodekTransportu
        {
            get
            {
                if ((this.NowySrodekTransportuField == null && !ValidationOptions.SuspendLazyObjectInitialization))
                {
                    this.NowySrodekTransportuField = new List<FakturaFAAdnotacjeNoweSrodkiTransportuNowySrodekTransportu>();
                }
                return this.NowySrodekTransportuField;
            }
            set
            {
                this.NowySrodekTransportuField = value;
                this.P_22 = TWybor1.Wybor1;
            }
        }

        /// <remarks/>
        public TWybor1 P_22N
        {
            get
            {
                return this.P_22NField;
            }
            set
            {
                this.P_22NField = value;
                this.P_22NSpecified = true;
                this.P_22Specified = false;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool P_22NSpecified { get; set; }

        /// <summary>
        /// W przypadku faktury dokumentującej wewnątrzwspólnotową dostawę nowych środków transportu (WDT-NST), o których mowa w art. 13 ust. 3 pkt 5, 6, 9g–9j ustawy - należy podać wartość &quot;1&quot;
        /// </summary>
        public TWybor1 P_22
        {
            get
            {
                return this.P_22Field;
            }
            set
            {
                this.P_22Field = value;
                this.P_22Specified = true;
                this.P_22NSpecified = false;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool P_22Specified { get; set; }

        /// <remarks/>
        public TWybor1_2 P_42_5
        {
            get
            {
                return this.P_42_5Field;
            }
            set
            {
                this.P_42_5Field = value;
                this.P_42_5Specified = true;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool P_42_5Specified { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [XmlIgnore]
        public TWyborNoweSrodkiTransportu ItemsElementName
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
            var requiredFields = new List<string>() { "P_22", "P_22N", "P_42_5", "NowySrodekTransportu" };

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
                case "P_22N":
                    if (P_22NSpecified)
                    {
                        if (!P_22Specified)
                            bValueCorrect = ((this.NowySrodekTransportu?.Count ?? 0) == 0);
                        else
                            bValueCorrect = false;
                    }
                    else
                        bValueCorrect = true;
                        errorMessage = "Niepoprawna wartość pola " + fieldName + " lub pól powiązanych"; 
                        if (!bValueCorrect)
                            if (NowySrodekTransportu != null) 
                                errorMessage = "Pole P_22N=1, ale wypełniono pole NowySrodekTransportu"; 
                            else if (P_22N == TWybor1.Wybor1)
                                errorMessage = "Pola P_22 i P_22N nie mogą mieć wartości \"1\" jednocześnie";
                    break;
                case "P_22":
                    if (P_22Specified )
                    {
                        if (!P_22NSpecified)
                            bValueCorrect = ((this.NowySrodekTransportu?.Count ?? 0) != 0) && P_42_5Specified;
                        else
                            bValueCorrect = false;

                    }
                    else
                        bValueCorrect = true;
                    errorMessage = "Niepoprawna wartość pola " + fieldName + " lub pól powiązanych";
                    if (!bValueCorrect)
                        if ((NowySrodekTransportu?.Count ?? 0) == 0 || !P_42_5Specified) 
                            errorMessage = "Pole P_22=1, ale nie wypełniono szczegółów (NowySrodekTransportu lub P_42_5)."; 
                        else if (P_22N == TWybor1.Wybor1)
                            errorMessage = "Pola P_22 i P_22N nie mogą mieć wartości \"1\" jednocześnie";
                    break;
                case "P_42_5":
                    if (P_42_5 == TWybor1_2.Wybor2)
                        bValueCorrect = true;
                    else if (!P_22NSpecified)
                        bValueCorrect = (this.NowySrodekTransportu?.Count ?? 0) != 0;
                    else
                        bValueCorrect = false;
                    errorMessage = "Niepoprawna wartość pola " + fieldName + " lub pól powiązanych";
                    if (!bValueCorrect)
                        if ((NowySrodekTransportu?.Count ?? 0) == 0) 
                            errorMessage = "Pole P_42_5=1, ale nie wypełniono szczegółów (NowySrodekTransportu)"; 
                        else if (P_22N == TWybor1.Wybor1)
                            errorMessage = "Pole P_42_5 nie powinno być i P_22N nie mogą mieć wartości \"1\" jednocześnie";
                    break;
                case "NowySrodekTransportu":
                    if (NowySrodekTransportu.Count != 0) {
                        bValueCorrect = (P_22 == TWybor1.Wybor1);
                    }
                    else
                        bValueCorrect = true;
                    errorMessage = "Wypełniono NowySrodekTransportu, ale nie ustawiono P_22";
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2023/06/29/12648/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class FakturaFAAdnotacjeNoweSrodkiTransportuNowySrodekTransportu
    {

        private string P_22BField;

        private string P_22B1Field;

        private string P_22B2Field;

        private string P_22B3Field;

        private string P_22B4Field;

        private string P_22BTField;

        private string P_22CField;

        private string P_22C1Field;

        private int P_22DField;

        private string P_22D1Field;

        private System.DateTime p_22AField;

        private string p_NrWierszaNSTField;

        private string p_22BMKField;

        private string p_22BMDField;

        private string p_22BKField;

        private string p_22BNRField;

        private string p_22BRPField;

        private TWyborNowySrodekTransportuSzczegoly itemsElementNameField;

        /// <remarks/>
        [XmlIgnore]
        public bool P_22BSpecified { get; set; }

        /// <remarks/>
        public string P_22B
        {
            get
            {
                return this.P_22BField;
            }
            set
            {
                this.P_22BField = value;
                this.P_22BSpecified = true;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool P_22B1Specified { get; set; }

        /// <remarks/>
        public string P_22B1
        {
            get
            {
                return this.P_22B1Field;
            }
            set
            {
                this.P_22B1Field = value;
                this.P_22B1Specified = true;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool P_22B2Specified { get; set; }

        /// <remarks/>
        public string P_22B2
        {
            get
            {
                return this.P_22B2Field;
            }
            set
            {
                this.P_22B2Field = value;
                this.P_22B2Specified = true;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool P_22B3Specified { get; set; }

        /// <remarks/>
        public string P_22B3
        {
            get
            {
                return this.P_22B3Field;
            }
            set
            {
                this.P_22B3Field = value;
                this.P_22B3Specified = true;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool P_22B4Specified { get; set; }

        /// <remarks/>
        public string P_22B4
        {
            get
            {
                return this.P_22B4Field;
            }
            set
            {
                this.P_22B4Field = value;
                this.P_22B4Specified = true;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool P_22BTSpecified { get; set; }

        /// <remarks/>
        public string P_22BT
        {
            get
            {
                return this.P_22BTField;
            }
            set
            {
                this.P_22BTField = value;
                this.P_22BTSpecified = true;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool P_22CSpecified { get; set; }

        /// <remarks/>
        public string P_22C
        {
            get
            {
                return this.P_22CField;
            }
            set
            {
                this.P_22CField = value;
                this.P_22CSpecified = true;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool P_22C1Specified { get; set; }

        /// <remarks/>
        public string P_22C1
        {
            get
            {
                return this.P_22C1Field;
            }
            set
            {
                this.P_22C1Field = value;
                this.P_22C1Specified = true;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool P_22DSpecified { get; set; }

        /// <remarks/>
        public int P_22D
        {
            get
            {
                return this.P_22DField;
            }
            set
            {
                this.P_22DField = value;
                this.P_22DSpecified = true;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool P_22D1Specified { get; set; }

        /// <remarks/>
        public string P_22D1
        {
            get
            {
                return this.P_22D1Field;
            }
            set
            {
                this.P_22D1Field = value;
                this.P_22D1Specified = true;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool P_22ASpecified { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime P_22A
        {
            get
            {
                return this.p_22AField;
            }
            set
            {
                this.p_22AField = value;
                this.P_22ASpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string P_NrWierszaNST
        {
            get
            {
                return this.p_NrWierszaNSTField;
            }
            set
            {
                this.p_NrWierszaNSTField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string P_22BMK
        {
            get
            {
                return this.p_22BMKField;
            }
            set
            {
                this.p_22BMKField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string P_22BMD
        {
            get
            {
                return this.p_22BMDField;
            }
            set
            {
                this.p_22BMDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string P_22BK
        {
            get
            {
                return this.p_22BKField;
            }
            set
            {
                this.p_22BKField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string P_22BNR
        {
            get
            {
                return this.p_22BNRField;
            }
            set
            {
                this.p_22BNRField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string P_22BRP
        {
            get
            {
                return this.p_22BRPField;
            }
            set
            {
                this.p_22BRPField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [XmlIgnore]
        public TWyborNowySrodekTransportuSzczegoly ItemsElementName
        {
            get
            {
                return this.itemsElementNameField;
            }
            set
            {
                this.itemsElementNameField = value;
            }
        }
    }
}
