using System.Collections.Generic;
using System.Xml.Serialization;

namespace Talberix.KSeF {
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
[HelpInfoAttribute("Dane podmiotu upoważnionego, związanego z fakturą")]
public class FakturaPodmiotUpowazniony 
{
    
    private string nrEORIField;
    
    private bool nrEORIFieldSpecified;
    
    private TPodmiot1 daneIdentyfikacyjneField;
    
    private TAdres adresField;
    
    private TAdres adresKorespField;

    private bool adresKorespFieldSpecified;

    private System.Collections.Generic.List<FakturaPodmiotUpowaznionyDaneKontaktowe> daneKontaktoweField;

    private bool daneKontaktoweFieldSpecified;
    
    private TRolaPodmiotuUpowaznionego rolaPUField;

    public bool Validate(System.Collections.Generic.List<System.String> errorLogger)
    {
        var fieldsToValidate = new System.Collections.Generic.List<System.String>()
        {"NrEORI"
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
            case "NrEORI": isValid = this.NrEORI != null && this.NrEORI.Length >= 1 && this.NrEORI.Length <= 256; errorMessage = "Długość pola [FakturaPodmiotUpowazniony].[NrEORI] powinna być z zakresu od 1 do 256 znaków"; break;
            default: isValid = true; errorMessage = null; break;
        }

        return isValid;
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool NrEORISpecified{get {return this.nrEORIFieldSpecified;}set{ this.nrEORIFieldSpecified = value; } }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool AdresKorespSpecified{get {return this.adresKorespFieldSpecified;}set{ this.adresKorespFieldSpecified = value; } }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool DaneKontaktoweSpecified{get {return this.daneKontaktoweFieldSpecified || (this.daneKontaktoweField != null && this.daneKontaktoweField.Count > 0);}set{ this.daneKontaktoweFieldSpecified = value; } }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
    [HelpInfoAttribute("Numer EORI podmiotu upoważnionego")]
    public string NrEORI {
        get {
            return this.nrEORIField;
        }
        set {
            this.nrEORIField = value;
            this.nrEORIFieldSpecified = true;
        }
    }
    
    [HelpInfoAttribute("Dane identyfikujące podmiotu upoważnionego")]
    public TPodmiot1 DaneIdentyfikacyjne {
        get {
            if(this.daneIdentyfikacyjneField == null && !ValidationOptions.SuspendLazyObjectInitialization) this.daneIdentyfikacyjneField = new TPodmiot1();
            return this.daneIdentyfikacyjneField;
        }
        set {
            this.daneIdentyfikacyjneField = value;
        }
    }
    
    [HelpInfoAttribute("Adres podmiotu upoważnionego")]
    public TAdres Adres {
        get {
            if(this.adresField == null && !ValidationOptions.SuspendLazyObjectInitialization) this.adresField = new TAdres();
            return this.adresField;
        }
        set {
            this.adresField = value;
        }
    }
    
    [HelpInfoAttribute("Adres korespondencyjny podmiotu upoważnionego")]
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
    
    [System.Xml.Serialization.XmlElementAttribute("DaneKontaktowe")]
    [HelpInfoAttribute("Dane kontaktowe podmiotu upoważnionego")]
    public System.Collections.Generic.List<FakturaPodmiotUpowaznionyDaneKontaktowe> DaneKontaktowe {
        get {
            if(this.daneKontaktoweField == null && !ValidationOptions.SuspendLazyObjectInitialization) this.daneKontaktoweField = new List<FakturaPodmiotUpowaznionyDaneKontaktowe>();
            return this.daneKontaktoweField;
        }
        set {
            this.daneKontaktoweField = value;
            this.daneKontaktoweFieldSpecified = true;
        }
    }
    
    [HelpInfoAttribute("Rola podmiotu upoważnionego")]
    public TRolaPodmiotuUpowaznionego RolaPU {
        get {
            return this.rolaPUField;
        }
        set {
            this.rolaPUField = value;
        }
    }
}
}
