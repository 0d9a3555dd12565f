using System;
using System.IO;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Talberix.KSeF.Crypt
{
    internal static class CertificateLoader
    {
        /// <summary>
        /// Imports a PFX and returns the certificate only when it has an RSA private key; a CSP
        /// (CAPI) key must also be of provider type 24. Any other key throws.
        /// </summary>
        public static X509Certificate2 LoadLegacyRsaFromPfx(string pfxPath, SecureString password, bool addToStore = false, StoreLocation storeLocation = StoreLocation.CurrentUser)
        {
            if (string.IsNullOrEmpty(pfxPath)) throw new ArgumentNullException("pfxPath");
            if (!File.Exists(pfxPath)) throw new FileNotFoundException("PFX file not found.", pfxPath);

            // MachineKeySet stores the imported key in the machine key store; PersistKeySet keeps
            // the key container after the certificate object is gone.
            var flags = X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet;

            byte[] raw = File.ReadAllBytes(pfxPath);
            var cert = new X509Certificate2(raw, password, flags);

            // The store add happens before the key checks, so a certificate whose key is later
            // rejected may still end up in the store.
            if (addToStore)
            {
                var store = new X509Store(StoreName.My, storeLocation);
                store.Open(OpenFlags.ReadWrite);
                try { store.Add(cert); }
                finally { store.Close(); }
            }

            // A certificate without an RSA private key is rejected.
            var rsa = cert.GetRSAPrivateKey();
            if (rsa == null)
            {
                throw new NotSupportedException("The PFX does not contain an RSA private key.");
            }

            // Type 24 is the provider type needed for SHA-256 signing; only a CAPI (CSP) key on
            // Windows has a provider type, other keys (CNG, OpenSSL) support SHA-256 anyway.
            if (rsa is RSACryptoServiceProvider key && key.CspKeyContainerInfo.ProviderType != 24)
            {
                throw new NotSupportedException(
                    string.Format("Unsupported CSP provider type {0}. ", key.CspKeyContainerInfo.ProviderType) +
                    "Expected PROV_RSA_AES (24) for RSA with SHA-256 support.");
            }

            return cert;
        }
    }
}
