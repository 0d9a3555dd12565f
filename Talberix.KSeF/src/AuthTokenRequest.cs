using Talberix.KSeF;
using System;
using System.Xml.Serialization;


/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ksef.mf.gov.pl/auth/token/2.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://ksef.mf.gov.pl/auth/token/2.0", IsNullable=false)]
public partial class AuthTokenRequest {
    
    private string challengeField;
    
    private TContextIdentifier contextIdentifierField;
    
    private SubjectIdentifierTypeEnum subjectIdentifierTypeField;
    
    private AuthTokenRequestAuthorizationPolicy authorizationPolicyField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
    public string Challenge {
        get {
            return this.challengeField;
        }
        set {
            this.challengeField = value;
        }
    }
    
    /// <remarks/>
    public TContextIdentifier ContextIdentifier {
        get {
            return this.contextIdentifierField;
        }
        set {
            this.contextIdentifierField = value;
        }
    }
    
    /// <remarks/>
    public SubjectIdentifierTypeEnum SubjectIdentifierType {
        get {
            return this.subjectIdentifierTypeField;
        }
        set {
            this.subjectIdentifierTypeField = value;
        }
    }
    
    /// <remarks/>
    public AuthTokenRequestAuthorizationPolicy AuthorizationPolicy {
        get {
            return this.authorizationPolicyField;
        }
        set {
            this.authorizationPolicyField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ksef.mf.gov.pl/auth/token/2.0")]
public partial class TContextIdentifier {
    
    private string itemField;
    
    private ItemChoiceType itemElementNameField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("InternalId", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("Nip", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("NipVatUe", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("PeppolId", typeof(string))]
    [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
    public string Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public ItemChoiceType ItemElementName {
        get {
            return this.itemElementNameField;
        }
        set {
            this.itemElementNameField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ksef.mf.gov.pl/auth/token/2.0")]
public partial class AuthTokenRequestAuthorizationPolicy {
    
    private AuthTokenRequestAuthorizationPolicyAllowedIps allowedIpsField;

    /// <remarks/>
    public AuthTokenRequestAuthorizationPolicyAllowedIps AllowedIps {
        get {
            return this.allowedIpsField;
        }
        set {
            this.allowedIpsField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ksef.mf.gov.pl/auth/token/2.0")]
public partial class AuthTokenRequestAuthorizationPolicyAllowedIps {
    
    private string[] ip4AddressField;
    
    private string[] ip4RangeField;
    
    private string[] ip4MaskField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Ip4Address", DataType="token")]
    public string[] Ip4Address {
        get {
            return this.ip4AddressField;
        }
        set {
            this.ip4AddressField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Ip4Range", DataType="token")]
    public string[] Ip4Range {
        get {
            return this.ip4RangeField;
        }
        set {
            this.ip4RangeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Ip4Mask", DataType="token")]
    public string[] Ip4Mask {
        get {
            return this.ip4MaskField;
        }
        set {
            this.ip4MaskField = value;
        }
    }
}
