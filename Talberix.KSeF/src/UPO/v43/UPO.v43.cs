namespace Talberix.KSeF.UPO.v43 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://upo.schematy.mf.gov.pl/KSeF/v4-3")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://upo.schematy.mf.gov.pl/KSeF/v4-3", IsNullable=false)]
    [HelpInfo("Element główny potwierdzenia")]
    public class Potwierdzenie {
        
        private string nazwaPodmiotuPrzyjmujacegoField;
        
        private string numerReferencyjnyField;
        
        private string identyfikatorPodatkowyPodmiotuField;

        private string skrotZlozonejStrukturyField;
        
        private string nazwaStrukturyLogicznejField;
        
        private string kodFormularzaField;
        
        private System.Collections.Generic.List<PotwierdzenieDokument> dokumentField;
        
        private string wersjaSchemyField;
        
        public Potwierdzenie() {
            this.nazwaPodmiotuPrzyjmujacegoField = "Ministerstwo Finansów";
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [HelpInfo("Nazwa podmiotu przyjmującego dokument elektroniczny")]
        public string NazwaPodmiotuPrzyjmujacego {
            get {
                return this.nazwaPodmiotuPrzyjmujacegoField;
            }
            set {
                this.nazwaPodmiotuPrzyjmujacegoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [HelpInfo("Identyfikator dokumentu przesłanego do KSeF")]
        public string NumerReferencyjny {
            get {
                return this.numerReferencyjnyField;
            }
            set {
                this.numerReferencyjnyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute()]
        [HelpInfo("Identyfikator podatkowy podmiotu (Podmiot1)")]
        public string IdentyfikatorPodatkowyPodmiotu {
            get {
                return this.identyfikatorPodatkowyPodmiotuField;
            }
            set {
                this.identyfikatorPodatkowyPodmiotuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [HelpInfo("Wartość funkcji skrótu dokumentu w postaci otrzymanej przez system (łącznie z podpisem elektronicznym)")]

        public string SkrotZlozonejStruktury {
            get {
                return this.skrotZlozonejStrukturyField;
            }
            set {
                this.skrotZlozonejStrukturyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [HelpInfo("Nazwa pliku XSD struktury logicznej dotycząca przesłanego dokumentu")]
        public string NazwaStrukturyLogicznej {
            get {
                return this.nazwaStrukturyLogicznejField;
            }
            set {
                this.nazwaStrukturyLogicznejField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [HelpInfo("Kod formularza przedłożonego dokumentu elektronicznego")]
        public string KodFormularza {
            get {
                return this.kodFormularzaField;
            }
            set {
                this.kodFormularzaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Dokument")]
        public System.Collections.Generic.List<PotwierdzenieDokument> Dokument {
            get {
                if ((this.dokumentField == null)) {
                    this.dokumentField = new System.Collections.Generic.List<PotwierdzenieDokument>();
                }
                return this.dokumentField;
            }
            set {
                this.dokumentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string wersjaSchemy {
            get {
                return this.wersjaSchemyField;
            }
            set {
                this.wersjaSchemyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://upo.schematy.mf.gov.pl/KSeF/v4-3")]
    public class PotwierdzenieDokument {
        
        private string numerKSeFDokumentuField;
        
        private string numerFakturyField;
        
        private System.DateTime dataPrzeslaniaDokumentuField;
        
        private System.DateTime dataPrzyjeciaDokumentuField;
        
        private string skrotDokumentuField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [HelpInfo("Numer identyfikujący fakturę w Krajowym Systemie e-Faktur (KSeF)")]
        public string NumerKSeFDokumentu
        {
            get {
                return this.numerKSeFDokumentuField;
            }
            set {
                this.numerKSeFDokumentuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [HelpInfo("Numer faktury")]
        public string NumerFaktury {
            get {
                return this.numerFakturyField;
            }
            set {
                this.numerFakturyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute()]
        [HelpInfo("Data przesłania dokumentu do systemu informatycznego Ministerstwa Finansów")]
        public System.DateTime DataPrzeslaniaDokumentu {
            get {
                return this.dataPrzeslaniaDokumentuField;
            }
            set {
                this.dataPrzeslaniaDokumentuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute()]
        [HelpInfo("Data przyjęcia dokumentu do systemu informatycznego Ministerstwa Finansów")]
        public System.DateTime DataPrzyjeciaDokumentu {
            get {
                return this.dataPrzyjeciaDokumentuField;
            }
            set {
                this.dataPrzyjeciaDokumentuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [HelpInfo("Wartość funkcji skrótu złożonego dokumentu")]
        public string SkrotDokumentu {
            get {
                return this.skrotDokumentuField;
            }
            set {
                this.skrotDokumentuField = value;
            }
        }
    }
}
