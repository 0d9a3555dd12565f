namespace Talberix.KSeF.Communication.Invoice
{
    /// <summary>
    /// Typ identyfikatora innego podmiotu (v1)
    /// </summary>
    public enum SubjectIdentifierOtherToTypeType
    {
        onip,
        @int,
        none,
        nrId,
        vatUE
    }
}
