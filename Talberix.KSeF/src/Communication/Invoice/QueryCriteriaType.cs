namespace Talberix.KSeF.Communication.Invoice
{
    /// <summary>
    /// Rodzaj kryterium wyszukiwania faktur (v1)
    /// </summary>
    public enum QueryCriteriaType
    {
        detail,
        incremental,
        range
    }
}
