namespace Talberix.KSeF.Communication.Credentials
{
    /// <summary>
    /// Poszukiwane poświadczenia wg statusu (v1)
    /// </summary>
    public enum QueryCredentialsTypeResultType
    {
        Active,
        NotActive
    }
}
