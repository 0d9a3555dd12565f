using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Talberix.KSeF.Crypt
{
    public static class CryptoCompat
    {
        /// <summary>
        /// Returns a type-24 RSA key for signing, copying the key into a new container when the
        /// current provider differs and the key can be exported.
        /// </summary>
        public static RSACryptoServiceProvider GetRsaPrivateKeyCompat(this X509Certificate2 certificate)
        {
            if (certificate == null) throw new ArgumentNullException("certificate");
            if (!certificate.HasPrivateKey) throw new InvalidOperationException("Certificate does not contain a private key.");

            // This direct cast throws InvalidCastException for non-CSP keys before the try block
            // below can report them.
            RSACryptoServiceProvider tmp = (RSACryptoServiceProvider)certificate.PrivateKey;
            if (tmp.CspKeyContainerInfo.ProviderName != "Microsoft Enhanced RSA and AES Cryptographic Provider" && tmp.CspKeyContainerInfo.Exportable)
            {
                // Every conversion reuses this one named container, so each call overwrites the
                // key stored by the previous one.
                RSACryptoServiceProvider key = new RSACryptoServiceProvider(new CspParameters(24) { KeyContainerName = "XML_DISG_RSA_KEY" });
                // Copies the full key pair, private parameters included, which works only because
                // the source key is exportable.
                key.FromXmlString(certificate.PrivateKey.ToXmlString(true));
                return key;
            }

            tmp = (RSACryptoServiceProvider)certificate.PrivateKey;

            // Non-exportable keys fall through here and are returned from their existing provider
            // unchanged.
            try
            {
                RSACryptoServiceProvider csp = certificate.PrivateKey as RSACryptoServiceProvider;
                if (csp == null)
                {
                    throw new NotSupportedException("The certificate's private key is not a CAPI RSA key (likely CNG). Use a certificate with a CAPI RSA private key (provider 'Microsoft Enhanced RSA and AES Cryptographic Provider').");
                }
                return csp;
            }
            catch (CryptographicException ex)
            {
                throw new NotSupportedException("The certificate's private key is a CNG key and cannot be accessed as RSACryptoServiceProvider on .NET 3.5. Re-issue/import the certificate using a legacy CSP (e.g., 'Microsoft Enhanced RSA and AES Cryptographic Provider').", ex);
            }
        }
    }
}
