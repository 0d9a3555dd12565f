using System.Collections.Generic;
using System.Xml.Serialization;

namespace Talberix.KSeF {
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
[HelpInfo("Dane nabywcy")]
public class FakturaPodmiot2 
{
    
    private string nrEORIField;
    
    private bool nrEORIFieldSpecified;

    private TPodmiot2 daneIdentyfikacyjneField;

    private TAdres adresField;
    
    private bool adresFieldSpecified;
    
    private TAdres adresKorespField;

    private bool adresKorespFieldSpecified;
    
    private System.Collections.Generic.List<FakturaPodmiot2DaneKontaktowe> daneKontaktoweField;

    private bool daneKontaktoweFieldSpecified;
    
    private string nrKlientaField;

    private bool nrKlientaFieldSpecified;
    
    private string iDNabywcyField;

    private bool iDNabywcyFieldSpecified;
    
    private bool jstSpecified;

    private TWybor1_2 jst;

    private bool gvSpecified;

    private TWybor1_2 gv;

    public bool Validate(System.Collections.Generic.List<System.String> errorLogger)
    {
        var fieldsToValidate = new System.Collections.Generic.List<System.String>()
        {"NrEORI"
, "DaneIdentyfikacyjne"
, "NrKlienta"
, "IDNabywcy"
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
            case "NrEORI": isValid = this.NrEORI != null && this.NrEORI.Length >= 1 && this.NrEORI.Length <= 256; errorMessage = "Długość pola [FakturaPodmiot2].[NrEORI] powinna być z zakresu od 1 do 256 znaków"; break;
            case "NrKlienta": isValid = this.NrKlienta != null && this.NrKlienta.Length >= 1 && this.NrKlienta.Length <= 256; errorMessage = "Długość pola [FakturaPodmiot2].[NrKlienta] powinna być z zakresu od 1 do 256 znaków"; break;
            case "IDNabywcy": isValid = this.IDNabywcy != null && this.IDNabywcy.Length >= 1 && this.IDNabywcy.Length <= 32; errorMessage = "Długość pola [FakturaPodmiot2].[IDNabywcy] powinna być z zakresu od 1 do 32 znaków"; break;
            default: isValid = true; errorMessage = null; break;
        }

        return isValid;
    }

    public FakturaPodmiot2() {
        this.JST = TWybor1_2.Wybor2;
        this.GV = TWybor1_2.Wybor2;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool NrEORISpecified{get {return this.nrEORIFieldSpecified;}set{ this.nrEORIFieldSpecified = value; } }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool AdresSpecified{get {return this.adresFieldSpecified;}set{ this.adresFieldSpecified = value; } }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool AdresKorespSpecified{get {return this.adresKorespFieldSpecified;}set{ this.adresKorespFieldSpecified = value; } }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool DaneKontaktoweSpecified{get {return this.daneKontaktoweFieldSpecified || (this.daneKontaktoweField != null && this.daneKontaktoweField.Count > 0);}set{ this.daneKontaktoweFieldSpecified = value; } }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool NrKlientaSpecified{get {return this.nrKlientaFieldSpecified;}set{ this.nrKlientaFieldSpecified = value; } }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool IDNabywcySpecified{get {return this.iDNabywcyFieldSpecified;}set{ this.iDNabywcyFieldSpecified = value; } }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
    [HelpInfoAttribute("Numer EORI nabywcy towarów")]
    public string NrEORI {
        get {
            return this.nrEORIField;
        }
        set {
            this.nrEORIField = value;
            this.nrEORIFieldSpecified = true;
        }
    }

    [HelpInfoAttribute("Dane identyfikujące nabywcę")]
    public TPodmiot2 DaneIdentyfikacyjne {
        get {
            if(this.daneIdentyfikacyjneField == null && !ValidationOptions.SuspendLazyObjectInitialization) this.daneIdentyfikacyjneField = new TPodmiot2();
            return this.daneIdentyfikacyjneField;
        }
        set {
            this.daneIdentyfikacyjneField = value;
        }
    }
    
    [HelpInfoAttribute("Adres nabywcy. Pola opcjonalne dla przypadków określonych w art. 106e ust. 5 pkt 3 ustawy")]
    public TAdres Adres {
        get {
            if(this.adresField == null && !ValidationOptions.SuspendLazyObjectInitialization) this.Adres = new TAdres();
            return this.adresField;
        }
        set {
            this.adresField = value;
            adresFieldSpecified = true;
        }
    }
    
    [HelpInfoAttribute("Adres korespondencyjny nabywcy")]
    public TAdres AdresKoresp {
        get {
            if(this.adresKorespField == null && !ValidationOptions.SuspendLazyObjectInitialization) this.adresKorespField = new TAdres();
            return this.adresKorespField;
        }
        set {
            this.adresKorespField = value;
            adresKorespFieldSpecified = true;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("DaneKontaktowe")]
    [HelpInfoAttribute("Dane kontaktowe nabywcy")]
    public System.Collections.Generic.List<FakturaPodmiot2DaneKontaktowe> DaneKontaktowe {
        get {
            if(this.daneKontaktoweField == null && !ValidationOptions.SuspendLazyObjectInitialization) this.daneKontaktoweField = new List<FakturaPodmiot2DaneKontaktowe>();
            return this.daneKontaktoweField;
        }
        set {
            this.daneKontaktoweField = value;
            this.daneKontaktoweFieldSpecified = true;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
    [HelpInfoAttribute("Numer klienta dla przypadków, w których nabywca posługuje się nim w umowie lub zamówieniu")]
    public string NrKlienta {
        get {
            return this.nrKlientaField;
        }
        set {
            this.nrKlientaField = value;
            this.nrKlientaFieldSpecified = true;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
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

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool JSTSpecified { get { return jstSpecified; } set { jstSpecified = value; } }

    [HelpInfoAttribute(@"Znacznik jednostki podrzędnej JST. Wartość ""1"" oznacza, że faktura dotyczy jednostki podrzędnej JST. W takim przypadku, aby udostępnić fakturę jednostce podrzędnej JST, należy wypełnić sekcję Podmiot3, w szczególności podać NIP lub ID-Wew i określić rolę jako 8.               Wartość ""2"" oznacza, że faktura nie dotyczy jednostki podrzędnej JST					")]
    public TWybor1_2 JST { get { return jst; } set { jstSpecified = true; jst = value; } }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool GVSpecified { get { return gvSpecified; } set { gvSpecified = value; } }

    [HelpInfoAttribute(@"Znacznik członka grupy VAT. Wartość ""1"" oznacza, że faktura dotyczy członka grupy VAT. W takim przypadku, aby udostępnić fakturę członkowi grupy VAT, należy wypełnić sekcję Podmiot3, w szczególności podać NIP lub ID-Wew i określić rolę jako 10. Wartość ""2"" oznacza, że faktura nie dotyczy członka grupy VAT")]
    public TWybor1_2 GV { get { return gv; } set { gvSpecified = true; gv = value; } }
}
}
