namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Typ identyfikatora podmiotu trzeciego
    /// </summary>
    public enum ThirdSubjectIdentifierType
    {
        Nip,
        InternalId,
        VatUe,
        Other,
        None
    }
}
