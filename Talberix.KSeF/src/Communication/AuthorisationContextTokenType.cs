namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Kontekst sesji otwieranej tokenem (v1, XML)
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://ksef.mf.gov.pl/schema/gtw/svc/online/types/2021/10/01/0001")]
    public class AuthorisationContextTokenType : AuthorisationContextType
    {
        public string Token { get; set; }
    }
}
