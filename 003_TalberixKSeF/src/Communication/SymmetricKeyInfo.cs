using System;

namespace Talberix.KSeF.Communication
{
    public class SymmetricKeyInfo
    {
        public string SymmetricKey { get; set; }
        public string InitializationVector { get; set; }
        public string SymmetricKeyCrypted { get; set; }
        public string SizeInfo
        {
            get
            {
                // Counts are bytes of the decoded Base64, e.g. a 44-character key gives 32 b.
                // Invalid Base64 throws FormatException.
                return $"KeySize: {(string.IsNullOrEmpty(this.SymmetricKey) ? "0" : $"{Convert.FromBase64String(this.SymmetricKey).Length} b.")} bits, IV Size: {(string.IsNullOrEmpty(this.InitializationVector) ? "0" : $"{Convert.FromBase64String(this.InitializationVector).Length} b.")}";
            }
        }
    }
}
