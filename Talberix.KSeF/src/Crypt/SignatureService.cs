using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using FirmaXadesNet;
using FirmaXadesNet.Crypto;
using FirmaXadesNet.Signature.Parameters;
using Talberix.KSeF.Communication;

namespace Talberix.KSeF.Crypt
{
    /// <summary>
    /// Podpis XAdES (otaczany) certyfikatem z kluczem prywatnym
    /// </summary>
    public class SignatureService
    {
        /// <summary>
        /// Podpisuje dokument XML
        /// </summary>
        /// <param name="xml">dokument do podpisania</param>
        /// <param name="certificate">certyfikat z kluczem prywatnym</param>
        /// <returns>zwraca podpisany dokument</returns>
        public string Sign(string xml, X509Certificate2 certificate)
        {
            SignatureParameters parameters = new SignatureParameters { SignaturePackaging = SignaturePackaging.ENVELOPED };
            using (parameters.Signer = new Signer(certificate))
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(xml)))
            {
                return new XadesService().Sign(stream, parameters).Document.AsXml(false);
            }
        }
    }
}
