/*
 * Encryption part of a request: the encrypted symmetric key and the IV, which BatchSessionOpen
 * fills as Base64.
 */
using System.Security.Cryptography;
using Talberix.KSeF.Extensions;

namespace Talberix.KSeF.Communication
{
    public class EncryptionInfo
    {
        public string EncryptedSymmetricKey { get; set; }
        public string InitializationVector { get; set; }
    }
}
