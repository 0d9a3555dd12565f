namespace Talberix.KSeF.Communication.Credentials
{
    /// <summary>
    /// Rodzaj kryterium wyszukiwania poświadczeń (v1)
    /// </summary>
    public enum QueryCriteriaCredentialsTypeType
    {
        list_all,
        list_id
    }
}
