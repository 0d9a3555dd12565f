// Stand-in for FirmaXadesNet.Signature.Parameters (SignatureParameters, SignaturePackaging, SignerRole): only the members Crypt/Xades.cs uses.
using System.Collections.Generic;
using FirmaXadesNet.Crypto;

namespace FirmaXadesNet.Signature.Parameters
{
    /// <summary>
    /// Only ENVELOPED here; the library also defines other packagings.
    /// </summary>
    public enum SignaturePackaging
    {
        ENVELOPED
    }

    public class SignerRole
    {
        public List<string> ClaimedRoles { get; } = new List<string>();
    }

    public class SignatureParameters
    {
        public SignaturePackaging SignaturePackaging { get; set; }

        public SignerRole SignerRole { get; set; }

        public Signer Signer { get; set; }
    }
}
