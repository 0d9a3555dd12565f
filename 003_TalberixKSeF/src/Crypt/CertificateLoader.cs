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
        /// Imports a PFX and returns the certificate only when its private key is a CSP RSA key of
        /// provider type 24; any other key throws.
        /// </summary>
        public static X509Certificate2 LoadLegacyRsaFromPfx(string pfxPath, SecureString password, bool addToStore = false, StoreLocation storeLocation = StoreLocation.CurrentUser)
        {
            if (string.IsNullOrEmpty(pfxPath)) throw new ArgumentNullException("pfxPath");
            if (!File.Exists(pfxPath)) throw new FileNotFoundException("PFX file not found.", pfxPath);

            // MachineKeySet stores the imported key in the machine key store; PersistKeySet keeps
            // the key container after the certificate object is gone.
            var flags = X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet;

            byte[] raw = File.ReadAllBytes(pfxPath);
            var cert = new X509Certificate2();
            cert.Import(raw, password, flags);

            // The store add happens before the key checks, so a certificate whose key is later
            // rejected may still end up in the store.
            if (addToStore)
            {
                var store = new X509Store(StoreName.My, storeLocation);
                store.Open(OpenFlags.ReadWrite);
                try { store.Add(cert); }
                finally { store.Close(); }
            }

            // A key that is not an RSACryptoServiceProvider yields null here and is rejected.
            var key = cert.PrivateKey as RSACryptoServiceProvider;
            if (key == null)
            {
                throw new NotSupportedException(
                    "The PFX contains a CNG (KSP) private key. On .NET 3.5 the private key must be CSP-backed (provider: 'Microsoft Enhanced RSA and AES Cryptographic Provider'). Re-issue or re-import the PFX to CSP.");
            }

            // Type 24 is the provider type the message names as needed for SHA-256 signing.
            if (key.CspKeyContainerInfo.ProviderType != 24)
            {
                throw new NotSupportedException(
                    string.Format("Unsupported CSP provider type {0}. ", key.CspKeyContainerInfo.ProviderType) +
                    "Expected PROV_RSA_AES (24) for RSA with SHA-256 support.");
            }

            return cert;
        }
    }
}
