using System.Collections.Generic;
using System.Xml.Serialization;

namespace Talberix.KSeF {
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
[HelpInfoAttribute("Dane podmiotu/-ów trzeciego/-ich (innego/-ych niż sprzedawca i nabywca wymieniony w części Podmiot2), związanego/-ych z fakturą")]
public class FakturaPodmiot3 
{
    private string iDNabywcyField;
    
    private bool iDNabywcyFieldSpecified;
    
    private string nrEORIField;
    
    private bool nrEORIFieldSpecified;
    
    private TPodmiot3 daneIdentyfikacyjneField;
    
    private TAdres adresField;

    private TAdres adresKorespField;

    private bool adresKorespFieldSpecified;
    
    private System.Collections.Generic.List<FakturaPodmiot3DaneKontaktowe> daneKontaktoweField;

    private bool daneKontaktoweFieldSpecified;
    
    private System.Collections.Generic.List<object> itemsField;

    private decimal udzialField;

    private bool udzialFieldSpecified;

    private string nrKlientaField;
    
    private bool nrKlientaFieldSpecified;

    public bool Validate(System.Collections.Generic.List<System.String> errorLogger)
    {
        var fieldsToValidate = new System.Collections.Generic.List<System.String>()
        {"IDNabywcy"
, "NrEORI"
, "DaneIdentyfikacyjne"
, "Udzial"
, "NrKlienta"
        };
        return ValidationHelper.KSeFObjectValidate(this, fieldsToValidate, errorLogger);
    }

    private bool ValidateField(System.String fieldName, out string errorMessage, System.Collections.Generic.List<string> errorLogger = null)
    {
        bool isValid = true;
        errorMessage = null;
        if (!ValidationHelper.HasValueSet(this, fieldName, ValidationOptions.COMDoNotThrowErrors, errorLogger)) return true;

        switch (fieldName)
        {
            case "IDNabywcy": isValid = this.IDNabywcy != null && this.IDNabywcy.Length >= 1 && this.IDNabywcy.Length <= 32; errorMessage = "Długość pola [FakturaPodmiot3].[IDNabywcy] powinna być z zakresu od 1 do 32 znaków"; break;
            case "NrEORI": isValid = this.NrEORI != null && this.NrEORI.Length >= 1 && this.NrEORI.Length <= 256; errorMessage = "Długość pola [FakturaPodmiot3].[NrEORI] powinna być z zakresu od 1 do 256 znaków"; break;
            case "Udzial": isValid = this.Udzial >= 0 && this.Udzial <= 100; errorMessage = "Wartość pola [FakturaPodmiot3].[Udzial] powinna być z zakresu od 0 do 100"; break;
            case "NrKlienta": isValid = this.NrKlienta != null && this.NrKlienta.Length >= 1 && this.NrKlienta.Length <= 256; errorMessage = "Długość pola [FakturaPodmiot3].[NrKlienta] powinna być z zakresu od 1 do 256 znaków"; break;
            default: isValid = true; errorMessage = null; break;
        }

        return isValid;
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool IDNabywcySpecified{get {return this.iDNabywcyFieldSpecified;}set{ this.iDNabywcyFieldSpecified = value; } }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool NrEORISpecified{get {return this.nrEORIFieldSpecified;}set{ this.nrEORIFieldSpecified = value; } }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool AdresKorespSpecified{get {return this.adresKorespFieldSpecified;}set{ this.adresKorespFieldSpecified = value; } }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool DaneKontaktoweSpecified{get {return this.daneKontaktoweFieldSpecified || (this.daneKontaktoweField != null && this.daneKontaktoweField.Count > 0);}set{ this.daneKontaktoweFieldSpecified = value; } }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool NrKlientaSpecified{get {return this.nrKlientaFieldSpecified;}set{ this.nrKlientaFieldSpecified = value; } }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="token", Order=1)]
    [HelpInfoAttribute("Unikalny klucz powiązania danych nabywcy na fakturach korygujących, w przypadku gdy dane nabywcy na fakturze korygującej zmieniły się w stosunku do danych na fakturze korygowanej")]
    public string IDNabywcy {
        get {
            return this.iDNabywcyField;
        }
        set {
            this.iDNabywcyField = value;
            this.iDNabywcyFieldSpecified = true;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="token", Order=2)]
    [HelpInfoAttribute("Numer EORI podmiotu trzeciego")]
    public string NrEORI {
        get {
            return this.nrEORIField;
        }
        set {
            this.nrEORIField = value;
            this.nrEORIFieldSpecified = true;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=3)]
    [HelpInfoAttribute("Dane identyfikujące podmiot trzeci")]
    public TPodmiot3 DaneIdentyfikacyjne {
        get {
            if(this.daneIdentyfikacyjneField == null && !ValidationOptions.SuspendLazyObjectInitialization) this.daneIdentyfikacyjneField = new TPodmiot3();
            return this.daneIdentyfikacyjneField;
        }
        set {
            this.daneIdentyfikacyjneField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool AdresSpecified{get {return this._adresSpecified;}set{ this._adresSpecified = value; } }
    private bool _adresSpecified;

    [System.Xml.Serialization.XmlElementAttribute(Order=4)]
    [HelpInfoAttribute("Adres podmiotu trzeciego")]
    public TAdres Adres {
        get {
            if(this.adresField == null && !ValidationOptions.SuspendLazyObjectInitialization) this.adresField = new TAdres();
            return this.adresField;
        }
        set {
            this.adresField = value;
            this._adresSpecified = true;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=5)]
    [HelpInfoAttribute("Adres korespondencyjny podmiotu trzeciego")]
    public TAdres AdresKoresp {
        get {
            if(this.adresKorespField == null && !ValidationOptions.SuspendLazyObjectInitialization) this.adresKorespField = new TAdres();
            return this.adresKorespField;
        }
        set {
            this.adresKorespField = value;
            this.adresKorespFieldSpecified = true;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("DaneKontaktowe", Order=6)]
    [HelpInfoAttribute("Dane kontaktowe podmiotu trzeciego")]
    public System.Collections.Generic.List<FakturaPodmiot3DaneKontaktowe> DaneKontaktowe {
        get {
            if(this.daneKontaktoweField == null && !ValidationOptions.SuspendLazyObjectInitialization) this.daneKontaktoweField = new List<FakturaPodmiot3DaneKontaktowe>();
            return this.daneKontaktoweField;
        }
        set {
            this.daneKontaktoweField = value;
            this.daneKontaktoweFieldSpecified = true;
        }
    }
     
    public void DaneKontaktoweAdd(string email, string phone)
    {
        this.DaneKontaktowe.Add(new FakturaPodmiot3DaneKontaktowe { Email = email, Telefon = phone });
        this.daneKontaktoweFieldSpecified = true;
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool RolaSpecified{get {return this._rolaSpecified;}set{ this._rolaSpecified = value; } }
    
    private bool _rolaSpecified;

    [System.Xml.Serialization.XmlElementAttribute("Rola", Order=7)]
    [HelpInfoAttribute("Rola podmiotu trzeciego")]
    public TRolaPodmiotu3 Rola {
        get {
            return this._rola;
        }
        set {
            this._rola = value;
            this._rolaSpecified = true;
        }
    }

    public string RolaStr()
    {
        return $"{this.Rola}";
    }

    private TRolaPodmiotu3 _rola;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool RolaInnaSpecified{get {return this._rolaInnaSpecified;}set{ this._rolaInnaSpecified = value; } }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=8)]
    public sbyte RolaInna {
        get {
            return this._rolaInna;
        }
        set {
            this._rolaInna = value;
            this._rolaInnaSpecified = true;
        }
    }

    private bool _rolaInnaSpecified;
    
    private sbyte _rolaInna;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool OpisRoliSpecified{get {return this._opisRoliSpecified;}set{ this._opisRoliSpecified = value; } }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=9)]
    public string OpisRoli { 
        get { 
            return this._opisRoli;
        } 
        set {
            this._opisRoli = value;
            this._opisRoliSpecified = true;
        }
    }

    private bool _opisRoliSpecified;
    
    private string _opisRoli;


    [System.Xml.Serialization.XmlElementAttribute(Order=10)]
    [HelpInfoAttribute("Udział - procentowy udział dodatkowego nabywcy. Różnica pomiędzy wartością 100% a sumą udziałów dodatkowych nabywców jest udziałem nabywcy wymienionego w części Podmiot2. W przypadku niewypełnienia pola przyjmuje się, że udziały występujących na fakturze nabywców są równe")]
    public decimal Udzial {
        get {
            return this.udzialField;
        }
        set {
            this.udzialField = value;
            this.udzialFieldSpecified = true;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool UdzialSpecified {
        get {
            return this.udzialFieldSpecified;
        }
        set {
            this.udzialFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="token", Order=11)]
    [HelpInfoAttribute("Numer klienta dla przypadków, w których podmiot wymieniony jako podmiot trzeci posługuje się nim w umowie lub zamówieniu")]
    public string NrKlienta {
        get {
            return this.nrKlientaField;
        }
        set {
            this.nrKlientaField = value;
            this.nrKlientaFieldSpecified = true;
        }
    }
}
}
