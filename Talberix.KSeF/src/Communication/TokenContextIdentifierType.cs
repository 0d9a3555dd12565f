namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Typ identyfikatora kontekstu tokena
    /// </summary>
    public enum TokenContextIdentifierType
    {
        Nip,
        InternalId,
        NipVatUe,
        PeppolId
    }
}
