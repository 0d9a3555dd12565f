namespace Talberix.KSeF {
    /// <remarks/>
    [Talberix.KSeF.HelpInfo("Zamówienie lub umowa, o których mowa w art. 106f ust. 1 pkt 4 ustawy (dla faktur z" +
        "aliczkowych), w walucie, w której wystawiono fakturę za" +
        "liczkową. W przypadku faktury korygującej fakturę zaliczkową" +
        " należy wykazać różnice wynikające z korekty poszczególnych " +
        "pozycji zamówienia lub umowy lub dane pozycji korygowanych wg" +
        " stanu przed korektą i po korekcie jako osobne wiersze, jeśli" +
        " korekta dotyczy wartości zamówienia lub umowy. W przypadku f" +
        "aktur korygujących faktury zaliczkowe, jeśli korekta nie dotyc" +
        "zy wartości zamówienia lub umowy i jednocześnie zmienia wysoko" +
        "ść podstawy opodatkowania lub podatku, należy wprowadzić zapis" +
        " wg stanu przed korektą i zapis wg stanu po korekcie w celu po" +
        "twierdzenia braku zmiany wartości danej pozycji")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
    public class FakturaFAZamowienie {
        
        private decimal wartoscZamowieniaField;
        
        private System.Collections.Generic.List<FakturaFAZamowienieZamowienieWiersz> zamowienieWierszField;
        
        public bool Validate(System.Collections.Generic.List<string> errorLogger) {
            System.Collections.Generic.List<string> fieldNamesToValidate = new System.Collections.Generic.List<string>() {
                "WartoscZamowienia"};
            return Talberix.KSeF.ValidationHelper.KSeFObjectValidate(this, fieldNamesToValidate, errorLogger);
        }
        
        private bool ValidateField(string fieldName, out string errorMessage, System.Collections.Generic.List<string> errorLogger = null) {
            bool returnValue = true;
            errorMessage = null;
            if (!Talberix.KSeF.ValidationHelper.HasValueSet(this, fieldName, Talberix.KSeF.ValidationOptions.COMDoNotThrowErrors, errorLogger)) {
                return true;
            }
            if ((fieldName == "WartoscZamowienia")) {
                returnValue = Talberix.KSeF.ValidationHelper.MatchXsdPattern(WartoscZamowienia.ToString(System.Globalization.CultureInfo.InvariantCulture), "-?([1-9]\\d{0,15}|0)(\\.\\d{1,2})?");
                errorMessage = "Wartość pola [FakturaFAZamowienie].[WartoscZamowienia] musi być zgodn" +
                    "a ze wzorcem zgodna ze wzorcem -?([1-9]\\d{0,15}|0)(\\.\\d{1," +
                    "2})?";
            }
            else {
                returnValue = true;
                errorMessage = null;
            }
            return returnValue;
        }


        /// <remarks/>
        [Talberix.KSeF.HelpInfo("Wartość zamówienia lub umowy z uwzględnieniem kwoty podatku")]
        public decimal WartoscZamowienia {
            get {
                return this.wartoscZamowieniaField;
            }
            set {
                this.wartoscZamowieniaField = value;
            }
        }
        
        /// <remarks/>
        [Talberix.KSeF.HelpInfo("Szczegółowe pozycje zamówienia lub umowy w walucie, w której wystawiono f" +
            "akturę zaliczkową")]
        [System.Xml.Serialization.XmlElementAttribute("ZamowienieWiersz")]
        public System.Collections.Generic.List<FakturaFAZamowienieZamowienieWiersz> ZamowienieWiersz {
            get {
                if ((this.zamowienieWierszField == null && !ValidationOptions.SuspendLazyObjectInitialization)) {
                    this.zamowienieWierszField = new System.Collections.Generic.List<FakturaFAZamowienieZamowienieWiersz>();
                }
                return this.zamowienieWierszField;
            }
            set {
                this.zamowienieWierszField = value;
            }
        }
    }
}
