using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Talberix.KSeF.Crypt
{
    /// <summary>
    /// Szyfrowanie kluczem publicznym MF i odszyfrowanie plików AES
    /// </summary>
    public class EncryptHelper
    {
        /// <summary>
        /// Szyfruje dane algorytmem RSA-OAEP (SHA-256, MGF1 z SHA-256) kluczem publicznym certyfikatu
        /// </summary>
        /// <param name="data">dane do zaszyfrowania (np. klucz symetryczny)</param>
        /// <param name="certificateDer">certyfikat w postaci DER</param>
        /// <returns>zwraca szyfrogram w Base64</returns>
        public string RsaEncryptOaepSha256(byte[] data, byte[] certificateDer)
        {
            using (X509Certificate2 certificate = X509CertificateLoader.LoadCertificate(certificateDer))
            using (RSA rsa = certificate.GetRSAPublicKey())
            {
                return Convert.ToBase64String(rsa.Encrypt(data, RSAEncryptionPadding.OaepSHA256));
            }
        }

        /// <summary>
        /// Odszyfrowuje strumień AES-256-CBC (PKCS7) do strumienia wyjściowego; oba strumienie pozostają otwarte
        /// </summary>
        /// <param name="input">dane zaszyfrowane</param>
        /// <param name="output">dane odszyfrowane</param>
        /// <param name="key">klucz (32 bajty)</param>
        /// <param name="iv">wektor inicjalizujący (16 bajtów)</param>
        public static void DecryptAes256CbcFile(Stream input, Stream output, byte[] key, byte[] iv)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                aes.Key = key;
                aes.IV = iv;
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                using (CryptoStream cryptoStream = new CryptoStream(input, decryptor, CryptoStreamMode.Read, true))
                {
                    cryptoStream.CopyTo(output);
                }
            }
        }
    }
}
