/*
 * Builds an X509Certificate2 that carries a private key and uses it to sign an XML string through
 * SignatureService. An instance holds either a certificate file path or certificate bytes, a
 * password, and, for the byte case, separate key bytes. SignXmlFile prefers the path, then the
 * bytes, and throws when neither is set. For bytes, Certificate2WithKey returns the certificate as
 * loaded when it already has a key; otherwise it reads the key with ReadPrivateKey and merges both
 * into a PKCS#12 blob before loading it again. SecureStringToString turns the password into a
 * string each time one is needed.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Talberix.KSeF.Crypt;

namespace Talberix.KSeF
{
    public class KsefXades : IXades
    {
        private string certificatePath;
        private SecureString certPassword;
        private byte[] ksefCertificateBytes;

        #region Konstruktory

        /// <summary>
        /// Path mode: the file is loaded with the password in SignXmlFile, and the key-byte
        /// property is not used.
        /// </summary>
        public KsefXades(string certPath, SecureString password)
        {
            certificatePath = certPath;
            certPassword = password;
        }

        /// <summary>
        /// Byte mode: KsefCerticateAutorizationKeyBytes must also be set when the certificate bytes
        /// carry no private key.
        /// </summary>
        public KsefXades(byte[] certBytes, SecureString password)
        {
            ksefCertificateBytes = certBytes;
            certPassword = password;
        }

        #endregion

        #region Parametry

        public string CertificatePath
        {
            get { return certificatePath; }
            set { certificatePath = value; }
        }
        public SecureString CertPassword
        {
            get { return certPassword; }
            set { certPassword = value; }
        }
        public byte[] KsefCertificateBytes
        {
            get { return ksefCertificateBytes; }
            set { ksefCertificateBytes = value; }
        }
        /// <summary>
        /// Klucz prywatny certyfikatu autoryzacji/szyfrowania KSeF.
        /// MOŻE być w formatach: PEM (PKCS#1 "RSA PRIVATE KEY" lub PKCS#8 "PRIVATE KEY"),
        /// PEM zaszyfrowany przez OpenSSL ("ENCRYPTED PRIVATE KEY" — hasło podaj w CertPassword)
        /// albo czysty DER (PKCS#8, przykł. plik .key z CIRFMF GUI).
        /// </summary>
        public byte[] KsefCerticateAutorizationKeyBytes { get; set; }
        #endregion

        #region Metody

        public X509Certificate2 Certificate2WithKey(byte[] ksefCertBytes, byte[] ksefCertBytesKey)
        {
            // The same flags apply to the first load and to the final reload of the rebuilt
            // PKCS#12.
            X509KeyStorageFlags flags = X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable;
            X509Certificate2 ksefCert;

            try
            {
                // If the bytes do not load as a password-protected PKCS#12 with these flags, they
                // are loaded again with no password or flags, as a plain certificate.
                ksefCert = new X509Certificate2(ksefCertBytes, SecureStringToString(certPassword), flags);
            }
            catch
            {
                ksefCert = new X509Certificate2(ksefCertBytes);
            }

            if (ksefCert.HasPrivateKey)
            {
                return ksefCert;
            }

            // 2. Czytamy certyfikat publiczny
            Org.BouncyCastle.X509.X509Certificate bcCert = new Org.BouncyCastle.X509.X509CertificateParser().ReadCertificate(ksefCert.RawData);

            // 3. Czytamy klucz prywatny z bajtów
            AsymmetricKeyParameter privateKeyParams = ReadPrivateKey(ksefCertBytesKey, SecureStringToString(certPassword));

            // 4. Składamy PKCS#12 w pełni w BC i tworzymy gotowy certyfikat
            Pkcs12Store store = new Pkcs12Store();
            X509CertificateEntry certEntry = new X509CertificateEntry(bcCert);
            // The store holds one key entry whose chain is only this certificate, so the reloaded
            // certificate pairs exactly this key with it.
            store.SetKeyEntry("ksef-key", new AsymmetricKeyEntry(privateKeyParams), new X509CertificateEntry[] { certEntry });

            // A missing password becomes an empty string. That lets ToCharArray work, and the
            // reload below uses exactly the value the store was saved with.
            string pwd = SecureStringToString(certPassword) ?? string.Empty;
            byte[] pfxBytes;
            using (MemoryStream ms = new MemoryStream())
            {
                // SecureRandom supplies the randomness BouncyCastle uses when it encrypts the
                // PKCS#12 contents.
                store.Save(ms, pwd.ToCharArray(), new SecureRandom());
                pfxBytes = ms.ToArray();
            }

            // MachineKeySet keeps the imported key in the machine store until the certificate is
            // released, so the process needs rights to write there.
            return new X509Certificate2(pfxBytes, pwd, flags);
        }

        /// <summary>
        /// Returns the private key from PEM or DER bytes. The password is used only for PEM.
        /// Anything it cannot interpret ends in InvalidOperationException.
        /// </summary>
        private static AsymmetricKeyParameter ReadPrivateKey(byte[] keyBytes, string password)
        {
            // PEM (plik .key z CIRFMF) — obsługa treści tekstowej
            string pem = null;
            try { pem = Encoding.ASCII.GetString(keyBytes); }
            catch { /* czysty DER nie jest tekstem */ }

            // The "-----BEGIN" marker, not the text decoding, decides whether the bytes are
            // treated as PEM or passed on as DER.
            if (!string.IsNullOrEmpty(pem) && pem.IndexOf("-----BEGIN", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                using (StringReader sr = new StringReader(pem))
                {
                    object pemObj;
                    if (!string.IsNullOrEmpty(password))
                    {
                        Org.BouncyCastle.OpenSsl.IPasswordFinder finder = new SimplePasswordFinder(password);
                        pemObj = new Org.BouncyCastle.OpenSsl.PemReader(sr, finder).ReadObject();
                    }
                    else
                    {
                        pemObj = new Org.BouncyCastle.OpenSsl.PemReader(sr).ReadObject();
                    }

                    // An unencrypted PKCS#1 block reads as a key pair and yields its private half.
                    // A block that reads as a bare key parameter is used directly. Any other PEM
                    // object, such as a certificate block, is rejected.
                    var pair = pemObj as AsymmetricCipherKeyPair;
                    if (pair != null)
                    {
                        return pair.Private;
                    }

                    var priv = pemObj as AsymmetricKeyParameter;
                    if (priv != null)
                    {
                        return priv;
                    }

                    throw new InvalidOperationException("Nieobsługiwany format PEM klucza prywatnego.");
                }
            }

            // Czysty DER — PKCS#8 PrivateKeyInfo
            try
            {
                // Bytes without a PEM marker are parsed as PKCS#8 PrivateKeyInfo. Parse errors are
                // wrapped so the caller sees one exception type.
                return PrivateKeyFactory.CreateKey(keyBytes);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Nie udało się odczytać klucza prywatnego (obsługiwane: PEM PKCS#1/PKCS#8, DER PKCS#8).", ex);
            }
        }

        // Prosty wykrywacz hasła dla formatu PEM.
        private sealed class SimplePasswordFinder : Org.BouncyCastle.OpenSsl.IPasswordFinder
        {
            private readonly char[] _pwd;
            public SimplePasswordFinder(string password)
            {
                // With no password, PemReader gets an empty array instead of null.
                _pwd = string.IsNullOrEmpty(password) ? new char[0] : password.ToCharArray();
            }
            public char[] GetPassword() { return _pwd; }
        }

        private static string SecureStringToString(SecureString value)
        {
            if (value == null)
            {
                return null;
            }

            // The password is copied into an unmanaged Unicode buffer, read into a managed string,
            // and the buffer is zeroed and freed in finally even if reading fails.
            IntPtr valuePtr = IntPtr.Zero;
            try
            {
                valuePtr = Marshal.SecureStringToGlobalAllocUnicode(value);
                return Marshal.PtrToStringUni(valuePtr);
            }
            finally
            {
                if (valuePtr != IntPtr.Zero)
                {
                    Marshal.ZeroFreeGlobalAllocUnicode(valuePtr);
                }
            }
        }

        public string SignXmlFile(string xml)
        {
            SignatureService signer = new SignatureService();
            X509Certificate2 cert;

            if (!string.IsNullOrEmpty(certificatePath))
            {
                // The file is opened with the SecureString password directly, with only the
                // Exportable flag and not MachineKeySet.
                cert = new X509Certificate2(CertificatePath, certPassword, X509KeyStorageFlags.Exportable);
            }
            else if (ksefCertificateBytes != null)
            {
                cert = Certificate2WithKey(ksefCertificateBytes, KsefCerticateAutorizationKeyBytes);
            }
            else
            {
                throw new Exception("Nie przekazano certyfikatu");
            }

            try
            {
                return signer.Sign(xml, cert);
            }
            finally
            {
                // Reset runs after signing, including when Sign throws, and releases the
                // certificate's resources.
                cert.Reset();
            }
        }


        #endregion
    }
}
