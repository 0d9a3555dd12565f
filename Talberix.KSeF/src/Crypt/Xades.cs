using FirmaXadesNet;
using FirmaXadesNet.Crypto;
using System.IO;
using System.Security;
using System;
using Talberix.KSeF.Communication;
using Talberix.KSeF.Sessions;
using System.Security.Cryptography.X509Certificates;
using FirmaXadesNet.Signature.Parameters;


namespace Talberix.KSeF.Crypt
{
    /// <summary>
    /// Implementacja klasy do podpisywania wiadomości
    /// </summary>
    public class Xades : IXades
    {
        /// <summary>
        /// Held apart from the write-only PrivateKeyPassword property, so the password can be
        /// replaced after construction but never read back through this class.
        /// </summary>
        SecureString privateKeyPassword;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="authData">Dane do utworzenia klasy obsługującej podpisywanie</param>
        public Xades(AuthDataContainer authData)
        {
            CertificatePath = authData.CertificatePath;
            privateKeyPassword = authData.PrivateKeyPassword;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="certPath">ścieżka do certyfikatu</param>
        /// <param name="password">hasło do klucza prywatnego</param>
        public Xades(string certPath, SecureString password)
        {
            CertificatePath = certPath;
            privateKeyPassword = password;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="certBytes">tablica bajtów zawierająca certyfikat</param>
        /// <param name="password">hasło do klucza prywatnego</param>
        public Xades(byte[] certBytes, SecureString password)
        {
            CertificateBytes = certBytes;
            privateKeyPassword = password;
        }

        /// <summary>
        /// ścieżka do certyfikatu
        /// </summary>
        public string CertificatePath { get; set; }
        /// <summary>
        /// tablica bajtów zawierająca certyfikat
        /// </summary>
        public byte[] CertificateBytes { get; set; }
        /// <summary>
        /// ustawienie hasła do klucza prywatnego
        /// </summary>
        public SecureString PrivateKeyPassword { set => privateKeyPassword = value; }

        /// <summary>
        /// Metoda podpisuje wiadomość
        /// </summary>
        /// <param name="xml">wiadomość wejściowa do podpisania</param>
        /// <returns>zwraca podpisaną wiadomość</returns>
        public string SignXmlFile(string xml)
        {
            X509Certificate2 x509;
            // A non-empty path takes precedence: CertificateBytes are used only when no path is
            // set, and with neither an exception is thrown.
            if (!string.IsNullOrEmpty(CertificatePath))
                x509 = new X509Certificate2(CertificatePath, privateKeyPassword, X509KeyStorageFlags.Exportable);
            else if (CertificateBytes != null && CertificateBytes.Length > 0)
                x509 = new X509Certificate2(CertificateBytes, privateKeyPassword, X509KeyStorageFlags.Exportable);
            else
                throw new Exception("Nie wskazano certyfikatu");

            XadesService xadesService = new XadesService();
            // Enveloped packaging places the signature inside the signed document, so the returned
            // XML is the input document with its signature element added.
            SignatureParameters parameters = new SignatureParameters
            {
                SignaturePackaging = SignaturePackaging.ENVELOPED,
                SignerRole = new SignerRole()
            };
            parameters.SignerRole.ClaimedRoles.Add("Issuer");
            // The signer is disposed together with the streams, whether signing succeeds or
            // throws.
            using (parameters.Signer = new Signer(x509))
            using (var stream = new MemoryStream())
            using (var writer = new StreamWriter(stream))
            {
                // The writer encodes as UTF-8 without a byte order mark, the StreamWriter default.
                writer.Write(xml);
                // Flushing and rewinding are both required: without them Sign would read from the
                // end of an unfilled stream and see no document.
                writer.Flush();
                stream.Position = 0;
                return xadesService.Sign(stream, parameters).Document.AsXml(false);
            }
        }
    }
}
