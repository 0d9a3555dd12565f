namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Żądanie otwarcia sesji podpisem (v1, XML)
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://ksef.mf.gov.pl/schema/gtw/svc/online/auth/request/2021/10/01/0001")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://ksef.mf.gov.pl/schema/gtw/svc/online/auth/request/2021/10/01/0001", IsNullable = false)]
    public class InitSessionSignedRequest
    {
        /// <summary>
        /// XmlSerializer writes this as element Context in the root's namespace, so renaming the
        /// property renames the element.
        /// </summary>
        public AuthorisationContextSignedType Context { get; set; }
    }
}
