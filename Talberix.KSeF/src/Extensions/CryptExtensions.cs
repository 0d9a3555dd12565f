/*
 * Converts between bytes and hex text, and gives an MD5 digest as hex. Md5HashString hashes the
 * UTF-8 bytes of the input and renders the 16-byte digest through ByteArrayToHexString, giving 32
 * lowercase characters.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Talberix.KSeF.Extensions
{
    public static class CryptExtensions
    {
        public static string ByteArrayToHexString(this byte[] ba)
        {
            var hex = new StringBuilder(ba.Length * 2);
            foreach (var b in ba)
                hex.AppendFormat("{0:x2}", b);
            return hex.ToString();
        }

        public static byte[] HexStringToByteArray(this string hex)
        {
            int NumberChars = hex.Length;
            byte[] bytes = new byte[NumberChars / 2];
            // Reads two characters per byte, e.g. "0aff" gives {10, 255}; with an odd length the
            // final Substring runs past the end and throws.
            for (int i = 0; i < NumberChars; i += 2)
                bytes[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);
            return bytes;
        }

        public static string Md5HashString(this string input)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] data = Encoding.UTF8.GetBytes(input);
                byte[] hash = md5.ComputeHash(data);
                return hash.ByteArrayToHexString();
            }
        }
    }
}
