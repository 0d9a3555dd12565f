namespace Talberix.KSeF.Communication.Invoice
{
    /// <summary>
    /// Typ identyfikatora nabywcy (v1)
    /// </summary>
    public enum SubjectIdentifierToTypeType
    {
        onip,
        none,
        other,
        vatUE
    }
}
