namespace Talberix.KSeF.Communication.Credentials
{
    /// <summary>
    /// Poszukiwane poświadczenia wg zakresu nadania (v1)
    /// </summary>
    public enum QueryCredentialsScopeResultType
    {
        Active,
        Related,
        Indirect
    }
}
