namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Przeznaczenie certyfikatu klucza publicznego MF
    /// </summary>
    public enum PublicKeyCertificateUsage
    {
        KsefTokenEncryption,
        SymmetricKeyEncryption
    }
}
