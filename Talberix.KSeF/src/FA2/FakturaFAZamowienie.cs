using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Talberix.KSeF.FA2
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://crd.gov.pl/wzor/2023/06/29/12648/")]
    [HelpInfoAttribute("Zamówienie lub umowa, o których mowa w art. 106f ust. 1 pkt 4 ustawy (dla faktur zaliczkowych) w walucie, w której wystawiono fakturę" +
        " zaliczkową. W przypadku faktury korygującej fakturę zaliczkową należy wykazać różnice wynikające z korekty poszczególnych pozycji zamówienia lub" +
        " umowy lub dane pozycji korygowanych w stanie przed korektą i po korekcie jako osobne wiersze, jeśli korekta dotyczy wartości zamówienia lub umowy" +
        ". W przypadku faktur korygujących faktury zaliczkowe, jeśli korekta nie dotyczy wartości zamówienia lub umowy i jednocześnie zmienia wysokość " +
        "podstawy opodatkowania lub podatku, należy wprowadzić zapis wg stanu przed korektą i zapis w stanie po korekcie w celu potwierdzenia braku" +
        " zmiany wartości danej pozycji")]
    public class FakturaFAZamowienie
    {

        private decimal wartoscZamowieniaField;

        private List<FakturaFAZamowienieZamowienieWiersz> zamowienieWierszField;

        /// <remarks/>
        [HelpInfoAttribute("Wartość zamówienia lub umowy z uwzględnieniem kwoty podatku")]
        public decimal WartoscZamowienia {
            get {
                return this.wartoscZamowieniaField;
            }
            set {
                this.wartoscZamowieniaField = value;
            }
        }
        
        /// <remarks/>
        [HelpInfoAttribute("Szczegółowe pozycje zamówienia lub umowy w walucie, w której wystawiono fakturę zaliczkową")]
        [System.Xml.Serialization.XmlElementAttribute("ZamowienieWiersz")]
        public List<FakturaFAZamowienieZamowienieWiersz> ZamowienieWiersz {
            get {
                if (this.zamowienieWierszField == null && !ValidationOptions.SuspendLazyObjectInitialization)
                {
                    this.zamowienieWierszField = new List<FakturaFAZamowienieZamowienieWiersz>();
                }
                return this.zamowienieWierszField;
            }
            set {
                this.zamowienieWierszField = value;
            }
        }
        //---------------------------------------------

        public bool Validate(List<string> errorLogger)
        {
            // Start with names of fields
            List<string> fieldsToValidateList = new List<string> { 
                "WartoscZamowienia"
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
            case "WartoscZamowienia":
                output &= ValidationHelper.MatchXsdPattern(Convert.ToString(WartoscZamowienia), "-?([1-9]\\d{0,15}|0)(\\.\\d{1,2})?");
                errorMessage = "Wartość pola [FakturaFAZamowienie].[WartoscZamowienia] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\\d{0,15}|0)(\\.\\d{1,2})?";

                break;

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
