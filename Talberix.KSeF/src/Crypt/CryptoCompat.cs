using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Talberix.KSeF.Crypt
{
    public static class CryptoCompat
    {
        /// <summary>
        /// Returns the certificate's RSA private key as an RSACryptoServiceProvider for signing. A
        /// CAPI key is returned as is; any other key (CNG, OpenSSL) is copied into a new in-memory
        /// provider, which needs an exportable key.
        /// </summary>
        public static RSACryptoServiceProvider GetRsaPrivateKeyCompat(this X509Certificate2 certificate)
        {
            if (certificate == null) throw new ArgumentNullException("certificate");
            if (!certificate.HasPrivateKey) throw new InvalidOperationException("Certificate does not contain a private key.");

            RSA rsa = certificate.GetRSAPrivateKey();
            if (rsa == null) throw new NotSupportedException("The certificate's private key is not an RSA key.");
            if (rsa is RSACryptoServiceProvider csp) return csp;

            RSACryptoServiceProvider key = new RSACryptoServiceProvider();
            key.ImportParameters(rsa.ExportParameters(true));
            return key;
        }
    }
}
