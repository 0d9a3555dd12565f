namespace Talberix.KSeF.Communication.Credentials
{
    /// <summary>
    /// Typ identyfikatora poświadczeń w odpowiedzi (v1)
    /// </summary>
    public enum CredentialsIdentifierResponseTypeType
    {
        pesel,
        token,
        system,
        fingerprint,
        @int,
        nip,
        onip
    }
}
