using Talberix.KSeF.Extensions;
using System;
using System.IO;
using System.Security.Cryptography;

namespace Talberix.KSeF.Crypt
{
    /// <summary>
    /// Zapewnienie szyfrowania dla wiadomości do wysłania
    /// </summary>
    public class AesEncryption
    {
        /// <summary>
        /// Key and IV are held as hex strings; the cipher reads their byte forms. The parameterless
        /// constructor leaves this null, so it must be set before Encrypt, Decrypt or GenerateIV.
        /// </summary>
        private KeyParameters keyParameters;
        private EncryptHelperParameters encryptParameters;
        // IV wygenerowany przez Encrypt (a nie ustawiony przez wołającego): przy każdym szyfrowaniu zastępowany nowym
        private string generatedIV;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public AesEncryption()
        {
            // The other constructors chain to this one, so CBC with PKCS7 applies unless
            // EncryptParameters is replaced.
            encryptParameters = new EncryptHelperParameters
            {
                CipherMode = CipherMode.CBC,
                PaddingMode = PaddingMode.PKCS7
            };
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="keyParameters">Parametry klucza</param>
        public AesEncryption(KeyParameters keyParameters) : this()
        {
            this.keyParameters = keyParameters;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="key">klucz</param>
        /// <param name="iv">wektor inicjalizujący</param>
        public AesEncryption(string key, string iv = null) : this()
        {
            // With iv omitted, every Encrypt call generates a fresh one and stores it here; the
            // caller has to read it back to decrypt later.
            this.keyParameters = new KeyParameters { Key = key, IV = iv };
        }

        /// <summary>
        /// ustawienie parametrów klucza
        /// </summary>
        public KeyParameters KeyParameters { set => keyParameters = value; }
        /// <summary>
        /// parametry szyfrowania
        /// </summary>
        public EncryptHelperParameters EncryptParameters { get => encryptParameters; set => encryptParameters = value; }

        /// <summary>
        /// szyfrowanie tekstu jawnego
        /// </summary>
        /// <param name="plainText">tekst jawny</param>
        /// <returns>zaszyfrowana wiadomość</returns>
        public string Encrypt(string plainText)
        {
            GenerateIVUnlessPreset();
            // The result is base64 of the raw ciphertext only; the IV is not prefixed, so it must
            // be passed along separately.
            var res = Convert.ToBase64String(EncryptMS(plainText, keyParameters.KeyBytes, keyParameters.IVBytes));
            return res;
        }
        /// <summary>
        /// szyfrowanie tekstu jawnego
        /// </summary>
        /// <param name="plainBytes">tekst jawny</param>
        /// <returns>zaszyfrowana wiadomość</returns>
        public byte[] Encrypt(byte[] plainBytes)
        {
            GenerateIVUnlessPreset();
            return EncryptMS(plainBytes, keyParameters.KeyBytes, keyParameters.IVBytes);
        }

        /// <summary>
        /// deszyfrowanie wiadomości zaszyfrowanej
        /// </summary>
        /// <param name="cryptedTextBase64">tekst zaszyfrowany</param>
        /// <returns>tekst jawny po odszyfrowaniu</returns>
        public string Decrypt(string cryptedTextBase64)
        {
            if (string.IsNullOrEmpty(keyParameters.IV))
                throw new InvalidOperationException("Nie ustawiono wektora inicjalizującego (IV) użytego przy szyfrowaniu");

            var bytes = Convert.FromBase64String(cryptedTextBase64);
            // Both values are hex; a 32-character IV yields the 16 bytes AES requires.
            return DecryptMS(bytes, keyParameters.Key.HexStringToByteArray(), keyParameters.IV.HexStringToByteArray());
        }

        /// <summary>
        /// generacja wektora inicjalizującego szyfrowanie
        /// </summary>
        public void GenerateIV()
        {
            using (Aes aesAlg = Aes.Create())
            {
                aesAlg.GenerateIV();
                // Stored as hex, overwriting any IV already held in the key parameters.
                keyParameters.IV = aesAlg.IV.ByteArrayToHexString();
            }
        }

        private void GenerateIVUnlessPreset()
        {
            // Without a preset IV a fresh one is generated for every call and stored in the key
            // parameters, so no two messages share it; read it back after the call to decrypt.
            if (string.IsNullOrEmpty(keyParameters.IV) || keyParameters.IV == generatedIV)
            {
                GenerateIV();
                generatedIV = keyParameters.IV;
            }
        }

        private byte[] EncryptMS(string plaintext, byte[] key, byte[] iv)
        {
            // Encoded as UTF-8 to match the UTF-8 decoding in DecryptMS.
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(plaintext);
            return EncryptMS(bytes, key, iv);
        }
        private byte[] EncryptMS(byte[] plainBytes, byte[] key, byte[] iv)
        {
            byte[] encrypted;

            // Create an Aes object
            // with the specified key and IV.
            using (Aes aesAlg = Aes.Create())
            {
                // Falls back to CBC and PKCS7 when EncryptParameters has been set to null.
                aesAlg.Mode = encryptParameters?.CipherMode ?? CipherMode.CBC;
                aesAlg.Padding = encryptParameters?.PaddingMode ?? PaddingMode.PKCS7;
                // Key length selects AES-128, -192 or -256 (16, 24 or 32 bytes); any other length
                // makes the setter throw, as does an IV that is not 16 bytes.
                aesAlg.Key = key;
                aesAlg.IV = iv;

                // Create an encryptor to perform the stream transform.
                ICryptoTransform encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);

                // Create the streams used for encryption.
                using (MemoryStream msEncrypt = new MemoryStream())
                {
                    // The CryptoStream must be disposed before ToArray, because disposal writes
                    // the final padded block. Example: 20 bytes of input give 32 bytes of output
                    // under PKCS7.
                    using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    {
                        csEncrypt.Write(plainBytes, 0, plainBytes.Length);
                    }
                    encrypted = msEncrypt.ToArray();
                }
            }

            // Return the encrypted bytes from the memory stream.
            return encrypted;
        }

        private string DecryptMS(byte[] ciphertext, byte[] key, byte[] iv)
        {
            using (Aes aesAlg = Aes.Create())
            {
                aesAlg.Mode = encryptParameters?.CipherMode ?? CipherMode.CBC;
                aesAlg.Padding = encryptParameters?.PaddingMode ?? PaddingMode.PKCS7;
                aesAlg.Key = key;
                aesAlg.IV = iv;

                // Create a decryptor to perform the stream transform.
                ICryptoTransform decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);

                // Create the streams used for decryption.
                byte[] decrypted;

                using (MemoryStream ms = new MemoryStream(ciphertext))
                using (CryptoStream cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read))
                using (MemoryStream msOut = new MemoryStream())
                {
                    // Reading to the end lets the stream strip the PKCS7 padding; a wrong key or
                    // IV usually surfaces here as a CryptographicException about padding.
                    cs.CopyTo(msOut);
                    decrypted = msOut.ToArray();
                }
                return System.Text.Encoding.UTF8.GetString(decrypted);
            }
        }
    }
}
