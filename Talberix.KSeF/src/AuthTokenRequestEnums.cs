using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

/// <remarks/>
[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlTypeAttribute(Namespace = "http://ksef.mf.gov.pl/auth/token/2.0")]
public enum SubjectIdentifierTypeEnum
{
    /// <remarks/>
    certificateSubject,

    /// <remarks/>
    certificateFingerprint,
}

/// <remarks/>
[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlTypeAttribute(Namespace = "http://ksef.mf.gov.pl/auth/token/2.0", IncludeInSchema = false)]
public enum ItemChoiceType
{
    /// <remarks/>
    InternalId,

    /// <remarks/>
    Nip,

    /// <remarks/>
    NipVatUe,

    /// <remarks/>
    PeppolId,
}
