namespace Talberix.KSeF.Communication.Credentials
{
    /// <summary>
    /// Rodzaj poświadczeń (v1)
    /// </summary>
    public enum CredentialsType
    {
        list_plain,
        list_context,
        list_token,
        single_parent
    }
}
