namespace Talberix.KSeF.Communication.Invoice
{
    /// <summary>
    /// Typ identyfikatora sprzedawcy (v1)
    /// </summary>
    public enum SubjectIdentifierTypeType
    {
        @int,
        onip
    }
}
