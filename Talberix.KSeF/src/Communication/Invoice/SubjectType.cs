namespace Talberix.KSeF.Communication.Invoice
{
    /// <summary>
    /// Rodzaj nazwy podmiotu (v1: fn - pełna, pn - osoba, none - brak)
    /// </summary>
    public enum SubjectType
    {
        fn,
        none,
        pn
    }
}
