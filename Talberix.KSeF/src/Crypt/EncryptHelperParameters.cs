using System.Security.Cryptography;

namespace Talberix.KSeF.Crypt
{
    /// <summary>
    /// Tryb i dopełnienie szyfru symetrycznego
    /// </summary>
    public class EncryptHelperParameters
    {
        public CipherMode CipherMode { get; set; }
        public PaddingMode PaddingMode { get; set; }
    }
}
