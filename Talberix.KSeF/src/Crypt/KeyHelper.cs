using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Talberix.KSeF.Crypt
{
    /// <summary>
    /// Pomocnik do obsługi kluczy
    /// </summary>
    public class KeyHelper
    {
        private RSACryptoServiceProvider tempCryptoServiceProvider;

        /// <summary>
        /// tymczasowy certyfikat
        /// </summary>
        public RSACryptoServiceProvider TempCryptoServiceProvider
        {
            get
            {
                // Created lazily on first read; a provider assigned through the setter is returned
                // as is.
                if (tempCryptoServiceProvider == null)
                    tempCryptoServiceProvider = new RSACryptoServiceProvider();
                return tempCryptoServiceProvider;
            }
            set => tempCryptoServiceProvider = value;
        }

        private static X509Certificate2 GetCertificateFromStore(string certName)
        {
            // Get the certificate store for the current user.
            X509Store store = new X509Store(StoreLocation.CurrentUser);
            try
            {
                store.Open(OpenFlags.ReadOnly);

                // Place all certificates in an X509Certificate2Collection object.
                X509Certificate2Collection currentCerts = store.Certificates.Find(X509FindType.FindByTimeValid, DateTime.Now, false);
                // Matches on the subject distinguished name; when several match, the first in
                // store order wins, and null is returned when none do.
                X509Certificate2Collection signingCert = currentCerts.Find(X509FindType.FindBySubjectDistinguishedName, certName, false);
                if (signingCert.Count == 0)
                    return null;
                // Return the first certificate in the collection, has the right name and is current.
                return signingCert[0];
            }
            finally
            {
                // Runs on every path, including the early null return.
                store.Close();
            }
        }

        /// <summary>
        /// Metoda zwraca listę certyfikatów z magazynu zainstalowanego w systemie
        /// </summary>
        /// <returns>Metoda zwraca listę certyfikatów</returns>
        public static List<CertificateListItem> GetUserCertificatesList()
        {
            List<CertificateListItem> list = new List<CertificateListItem>();
            // Get the certificate store for the current user.
            X509Store store = new X509Store(StoreLocation.CurrentUser);
            try
            {
                store.Open(OpenFlags.ReadOnly);

                // Place all certificates in an X509Certificate2Collection object.
                X509Certificate2Collection currentCerts = store.Certificates.Find(X509FindType.FindByTimeValid, DateTime.Now, false);
                foreach (X509Certificate2 x509Certificate2 in currentCerts)
                {
                    // Only certificates with a private key are listed, since only those can sign.
                    if (x509Certificate2.HasPrivateKey)
                        list.Add(new CertificateListItem(x509Certificate2));
                }
            }
            finally
            {
                store.Close();
            }

            return list;
        }

        /// <summary>
        /// metoda pobiera certyfikat MF
        /// </summary>
        /// <param name="keySource">źródło certyfikatu</param>
        /// <param name="nameOrPath">nazwa lib scieżka</param>
        /// <returns>zwraca certyfikat x509</returns>
        public RSA MFPublicKeyProvider(KeySource keySource, string nameOrPath)
        {
            RSA publicKeyProvider = null;
            switch (keySource)
            {
                case KeySource.FILE:
                    // Public certificate file; no password is needed.
                    X509Certificate2 cert = new X509Certificate2(nameOrPath);
                    // Null when the certificate does not hold an RSA key.
                    publicKeyProvider = cert.GetRSAPublicKey();
                    break;
                case KeySource.STORAGE:
                    publicKeyProvider = GetCertificateFromStore(nameOrPath).GetRSAPublicKey();
                    break;
                default:
                    throw new Exception("Nieznane źródło certyfikatu");
            }
            return publicKeyProvider;
        }

        /// <summary>
        /// metoda pobiera certyfikat użytkownika z klucza
        /// </summary>
        /// <param name="keySource">źródło klucza</param>
        /// <param name="nameOrPath">nazwa lub ścieżka</param>
        /// <param name="password">hasło do certyfikatu</param>
        /// <returns>zwraca certyfikat x509</returns>
        public X509Certificate2 SignerPrivateCertificate(KeySource keySource, string nameOrPath = null, string password = null)
        {
            X509Certificate2 signerPrivateCert = null;
            // A source other than FILE or STORAGE leaves the result null rather than throwing,
            // unlike MFPublicKeyProvider.
            switch (keySource)
            {
                case KeySource.FILE:
                    // Exportable allows the private key to be exported later; a wrong password
                    // throws CryptographicException.
                    signerPrivateCert = new X509Certificate2(nameOrPath, password, X509KeyStorageFlags.Exportable);
                    break;
                case KeySource.STORAGE:
                    // The store lookup ignores the password argument.
                    signerPrivateCert = GetCertificateFromStore(nameOrPath);
                    break;
            }
            return signerPrivateCert;
        }

        /// <summary>
        /// metoda konwertuje tekst do stringa
        /// </summary>
        /// <param name="value">tekst</param>
        /// <returns>zwraca string</returns>
        public static string SecureStringToString(SecureString value)
        {
            IntPtr valuePtr = IntPtr.Zero;
            try
            {
                // The secret exists in unmanaged memory only long enough to build the managed
                // string.
                valuePtr = Marshal.SecureStringToGlobalAllocUnicode(value);
                return Marshal.PtrToStringUni(valuePtr);
            }
            finally
            {
                // Zeroes and frees the unmanaged copy even when conversion throws; the returned
                // managed string still holds the plain text.
                Marshal.ZeroFreeGlobalAllocUnicode(valuePtr);
            }
        }
        /// <summary>
        /// metoda konwertuje tekst do chronionego stringa
        /// </summary>
        /// <param name="password">tekst</param>
        /// <returns>zwraca chroniony string</returns>
        public static SecureString ConvertToSecureString(string password)
        {
            if (password == null)
                throw new ArgumentNullException("password");

            var securePassword = new SecureString();

            foreach (char c in password)
                securePassword.AppendChar(c);

            // Read-only so later code cannot append to or alter the password.
            securePassword.MakeReadOnly();
            return securePassword;
        }
    }
}
