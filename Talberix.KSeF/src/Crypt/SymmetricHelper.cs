using Talberix.KSeF.Extensions;
using System;
using System.IO;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace Talberix.KSeF.Crypt
{
    /// <summary>
    /// Klasa do obsługi szyfrowanie symetrycznego
    /// </summary>
    public class SymmetricHelper
    {
        /// <summary>
        /// The parameterless constructor leaves both null; Key must be set before any encryption or
        /// decryption.
        /// </summary>
        byte[] key, initializationVector;

        /// <summary>
        /// IV wygenerowany przez Encrypt2Bytes (a nie ustawiony przez wołającego): przy każdym szyfrowaniu zastępowany nowym.
        /// </summary>
        byte[] generatedInitializationVector;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public SymmetricHelper() { }

        /// <summary>
        /// konstruktor
        /// </summary>
        /// <param name="keyHexCoded">klucz szyfrujący zakodowany heksadecymalnie (32 bajty w postaci 64 znaków 0-9A-F)</param>
        public SymmetricHelper(string keyHexCoded) { key = keyHexCoded.HexStringToByteArray(); }

        /// <summary>
        /// konstruktor
        /// </summary>
        /// <param name="keyHexCoded">klucz szyfrujący zakodowany heksadecymalnie (32 bajty w postaci 64 znaków 0-9A-F)</param>
        /// <param name="ivHexCoded">wektor inicjalizujący szyfrowanie zakodowany heksadecymalnie (16 bajtów w postaci 32 znaków 0-9A-F)</param>
        public SymmetricHelper(string keyHexCoded, string ivHexCoded) : this(keyHexCoded) { initializationVector = ivHexCoded.HexStringToByteArray(); }

        /// <summary>
        /// konstruktor
        /// </summary>
        /// <param name="keyParameters">parametry klucza</param>
        public SymmetricHelper(KeyParameters keyParameters) : this(keyParameters.Key, keyParameters.IV) { }

        /// <summary>
        /// Tablica bajtów zawierająca klucz szyfrujący. Musi mieć 32 bajty.
        /// </summary>
        public byte[] Key { get => key; set => key = value; }

        /// <summary>
        /// Tablica bajtów zawierająca wektor inicjalizujący szyfrowanie. Musi mieć 16 bajtów. Jeżeli nie zostanie ustawiony, każde szyfrowanie
        /// ustawi nowy automatycznie i go udostępni.
        /// </summary>
        public byte[] InitializationVector { get => initializationVector; set => initializationVector = value; }

        /// <summary>
        /// szyfrowanie AES-256-CBC tekstu jawnego do tekstu zaszyfrowanego w postaci base64 (szyfrowanie symetryczne)
        /// </summary>
        /// <param name="text">tekst jawny</param>
        /// <returns>zwraca tekst zaszyfrowany (base64)</returns>
        public string Encrypt(string text)
        {
            return Convert.ToBase64String(Encrypt2Bytes(text));
        }
        /// <summary>
        /// szyfrowanie AES-256-CBC tablicy bajtów (szyfrowanie symetryczne)
        /// </summary>
        /// <param name="bytes">dane jawne</param>
        /// <returns>zwraca dane zaszyfrowane</returns>
        public byte[] Encrypt(byte[] bytes)
        {
            return Encrypt2Bytes(bytes);
        }
        /// <summary>
        ///  szyfrowanie AES-256-CBC tekstu jawnego do tekstu zaszyfrowanego w postaci tablicy bajtów
        /// </summary>
        /// <param name="text">tekst jawny</param>
        /// <returns>zwraca tablicę bajtów będącą tekstem zaszyfrowanym</returns>
        public byte[] Encrypt2Bytes(string text)
        {
            return Encrypt2Bytes(Encoding.UTF8.GetBytes(text));
        }

        /// <summary>
        /// szyfrowanie AES-256-CBC tekstu jawnego do tekstu zaszyfrowanego w postaci tablicy bajtów
        /// </summary>
        /// <param name="bytes">dane jawne</param>
        /// <returns>zwraca tablicę bajtów będącą tekstem zaszyfrowanym</returns>
        public byte[] Encrypt2Bytes(byte[] bytes)
        {
            // Create an AesManaged object
            // with the specified key and IV.
            using (AesManaged aes = new AesManaged { KeySize = 256, Mode = CipherMode.CBC, Padding = PaddingMode.PKCS7 })
            {
                // The Key setter replaces KeySize with the key's own length, so AES-256 holds only
                // for a 32-byte key; 16 or 24 bytes are also accepted as AES-128 or AES-192.
                aes.Key = key;

                // Without a preset IV a fresh random one is generated for every call and stored, so
                // no two messages share it; read InitializationVector after the call to decrypt.
                if (initializationVector != null && initializationVector != generatedInitializationVector)
                    aes.IV = initializationVector;
                else
                {
                    aes.GenerateIV();
                    initializationVector = generatedInitializationVector = aes.IV;
                }

                return EncryptBytes(aes, bytes);
            }
        }
        /// <summary>
        /// Generuje wektor inicjalizujący IV. Wektor ten jest ustawiany w tej klasie we właściwości InitializationVector oraz zwracany przez tę metodę.
        /// </summary>
        /// <returns>zwraca właściwość InitializationVector - tablicę bajtów wektora inicjalizaującego IV.</returns>
        public byte[] GenerateInitializationVector()
        {
            // Replaces any IV already held, so data encrypted earlier can only be decrypted with
            // the previous IV.
            using (AesManaged aes = new AesManaged())
            {
                aes.GenerateIV();
                initializationVector = aes.IV;
            }
            return initializationVector;
        }
        /// <summary>
        /// Deszyfruje wcześniej zaszyfrowany tekst alboritmem AES-256-CBC i zwraca go jako obiekt string 
        /// </summary>
        /// <param name="base64Text">Tekst do odszyfrowania w postaci base64</param>
        /// <returns>zwraca odszyfrowany tekst jawny</returns>
        public string Decrypt(string base64Text)
        {
            using (AesManaged aes = new AesManaged { KeySize = 256, Mode = CipherMode.CBC, Padding = PaddingMode.PKCS7 })
            {
                aes.Key = key;

                if (initializationVector == null)
                    throw new InvalidOperationException("Nie ustawiono wektora inicjalizującego (IV) użytego przy szyfrowaniu");
                aes.IV = initializationVector;

                // Decoded as UTF-8, matching Encrypt2Bytes(string).
                return DecryptString(aes, Convert.FromBase64String(base64Text));
            }
        }
        /// <summary>
        /// Deszyfruje wcześniej zaszyfrowane dane alboritmem AES-256-CBC i zwraca je jako tablicę bajtów
        /// </summary>
        /// <param name="bytes">Tablica bajtów do odszyfrowania</param>
        /// <returns>zwraca odszyfrowane dane</returns>
        public byte[] Decrypt(byte[] bytes)
        {
            using (AesManaged aes = new AesManaged { KeySize = 256, Mode = CipherMode.CBC, Padding = PaddingMode.PKCS7 })
            {
                aes.Key = key;

                if (initializationVector == null)
                    throw new InvalidOperationException("Nie ustawiono wektora inicjalizującego (IV) użytego przy szyfrowaniu");
                aes.IV = initializationVector;

                return DecryptBytes(aes, bytes);
            }
        }
        byte[] EncryptString(AesManaged aes, string plainText)
        {
            return EncryptBytes(aes, Encoding.UTF8.GetBytes(plainText));
        }
        byte[] EncryptBytes(AesManaged aes, byte[] bytes)
        {
            // Create an encryptor to perform the stream transform.
            ICryptoTransform encryptor = aes.CreateEncryptor();
            // Create the streams used for encryption.
            using (MemoryStream msEncrypt = new MemoryStream())
            {
                // Disposing the CryptoStream writes the final padded block before ToArray. PKCS7
                // always adds padding: 16 bytes in give 32 bytes out.
                using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                {
                    csEncrypt.Write(bytes, 0, bytes.Length);
                }
                return msEncrypt.ToArray();
            }
        }
        string DecryptString(AesManaged aes, byte[] cipherText)
        {
            // Create a decrytor to perform the stream transform.
            ICryptoTransform decryptor = aes.CreateDecryptor();
            // Create the streams used for decryption.
            using (MemoryStream msDecrypt = new MemoryStream(cipherText))
            {
                using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                {
                    // Ciphertext is never shorter than the plaintext, so a buffer of its length is
                    // large enough; the returned count excludes the removed padding.
                    byte[] bytes = new byte[cipherText.Length];
                    int decBytesRead = csDecrypt.ReadAtLeast(bytes, bytes.Length, false);
                    return Encoding.UTF8.GetString(bytes, 0, decBytesRead);
                }
            }
        }
        byte[] DecryptBytes(AesManaged aes, byte[] cipherBytes)
        {
            // Create a decrytor to perform the stream transform.
            ICryptoTransform decryptor = aes.CreateDecryptor();
            // Create the streams used for decryption.
            using (MemoryStream msDecrypt = new MemoryStream(cipherBytes))
            {
                using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                {
                    // Same sizing as in DecryptString: the ciphertext length bounds the
                    // plaintext length.
                    byte[] bytes = new byte[cipherBytes.Length];
                    int decBytesRead = csDecrypt.ReadAtLeast(bytes, bytes.Length, false);
                    // Trims the unused tail. Example: 32 bytes of ciphertext holding 20 bytes of
                    // data are resized to 20.
                    Array.Resize(ref bytes, decBytesRead);
                    return bytes;
                }
            }
        }

        /// <summary>
        /// metoda generuje klucz
        /// </summary>
        /// <param name="bitLength">długość klucza w bitach</param>
        /// <returns>zwraca tablicę bajtów będącą kluczem</returns>
        public byte[] GenerateRandomArray(int bitLength)
        {
            // Truncates to whole bytes: 256 gives 32 bytes, 100 gives 12; a negative length throws
            // OverflowException.
            byte[] data = new byte[bitLength / 8];
            // A cryptographic random generator, not System.Random, because the bytes serve as key
            // material.
            RandomNumberGenerator.Create().GetBytes(data);
            return data;
        }

        /// <summary>
        /// metoda gneeruje klucz symetryczny o długości 256 bitów
        /// </summary>
        /// <returns>zwraca tablicę bajtów</returns>
        public static byte[] GenerateSymmetricKey256()
        {
            SymmetricHelper sh = new SymmetricHelper();
            // 256 bits yields a 32-byte key, the size the AES-256 paths in this class expect.
            return sh.GenerateRandomArray(256);
        }
    }
}
