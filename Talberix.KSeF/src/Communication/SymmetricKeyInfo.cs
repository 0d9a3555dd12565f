using System;
using Talberix.KSeF.Extensions;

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
                // Key and IV are hex; counts are bytes, e.g. a 64-character key gives 32 b.
                return $"KeySize: {(string.IsNullOrEmpty(this.SymmetricKey) ? "0" : $"{this.SymmetricKey.HexStringToByteArray().Length} b.")} bits, IV Size: {(string.IsNullOrEmpty(this.InitializationVector) ? "0" : $"{this.InitializationVector.HexStringToByteArray().Length} b.")}";
            }
        }
    }
}
