// Stand-in for FirmaXadesNet.Signature.SignatureDocument: the signed document that XadesService.Sign returns.
using System.Xml;

namespace FirmaXadesNet.Signature
{
    public class SignatureDocument
    {
        public XmlDocument Document { get; set; }
    }
}
