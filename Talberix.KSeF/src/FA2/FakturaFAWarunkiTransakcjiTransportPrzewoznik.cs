using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Talberix.KSeF.FA2
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2023/06/29/12648/")]
    public class FakturaFAWarunkiTransakcjiTransportPrzewoznik {
        
        private TPodmiot2 daneIdentyfikacyjneField;

        private TAdres adresPrzewoznikaField;
        
        /// <remarks/>
        [HelpInfoAttribute("Dane identyfikacyjne przewoźnika")]
        public TPodmiot2 DaneIdentyfikacyjne {
            get {
                if (this.daneIdentyfikacyjneField == null && !ValidationOptions.SuspendLazyObjectInitialization)
                {
                    this.daneIdentyfikacyjneField = new TPodmiot2();
                }
                return this.daneIdentyfikacyjneField;
            }
            set {
                this.daneIdentyfikacyjneField = value;
            }
        }
        
        /// <remarks/>
        [HelpInfoAttribute("Adres przewoźnika")]
        public TAdres AdresPrzewoznika {
            get {
                if (this.adresPrzewoznikaField == null && !ValidationOptions.SuspendLazyObjectInitialization)
                {
                    this.adresPrzewoznikaField = new TAdres();
                }
                return this.adresPrzewoznikaField;
            }
            set {
                this.adresPrzewoznikaField = value;
            }
        }
        //---------------------------------------------

        public bool Validate(List<string> errorLogger)
        {
            // Start with names of fields
            List<string> fieldsToValidateList = new List<string> { 
                "DaneIdentyfikacyjne"
            };

            return ValidationHelper.KSeFObjectValidate(this, fieldsToValidateList, errorLogger);
        }

        private bool ValidateField(string fieldName, out string errorMessage, List<string> errorLogger = null)
        {
            bool output = true;
            errorMessage = null;

            // Skip validation when fields has no value
            if (!ValidationHelper.HasValueSet(this, fieldName,
                ValidationOptions.COMDoNotThrowErrors, errorLogger))
            {
                return true;
            }

            // Check all different possibile values
            switch (fieldName)
            {
            default:
                output = true;
                errorMessage = null;
                break;
            }

            return output;
        }

        //---------------------------------------------
    }
}
