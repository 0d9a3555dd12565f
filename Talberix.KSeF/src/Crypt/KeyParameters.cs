using Talberix.KSeF.Extensions;
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Talberix.KSeF.Crypt
{

    /// <summary>
    /// Parametry pracy klucza
    /// </summary>
    public class KeyParameters
    {
        /// <summary>
        /// Key and IV are hex strings; each pair of hex digits becomes one byte, so a 64-character
        /// key gives 32 bytes.
        /// </summary>
        string key { get; set; }
        /// <summary>
        /// Klucz
        /// </summary>
        public string Key { get => key; set => key = value; }
        private string iv;
        /// <summary>
        /// Wektor inicjalizujący
        /// </summary>
        public string IV { get => iv; set => iv = value; }
        /// <summary>
        /// klucz w postaci base64
        /// </summary>
        internal string KeyBase => Convert.ToBase64String(key.HexStringToByteArray());
        /// <summary>
        /// wektor inicjujący w postaci base64
        /// </summary>
        internal string IVBase => iv != null ? Convert.ToBase64String(iv.HexStringToByteArray()) : default(string);
        /// <summary>
        /// tablica bajtów z klucza
        /// </summary>
        internal byte[] KeyBytes => string.IsNullOrEmpty(key) ? default(byte[]) : key.HexStringToByteArray();
        /// <summary>
        /// tablica bajtów z wektora inicjującego
        /// </summary>
        internal byte[] IVBytes => string.IsNullOrEmpty(iv) ? default(byte[]) : iv.HexStringToByteArray();
    }
}
