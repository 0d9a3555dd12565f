namespace Talberix.KSeF.Communication.Invoice
{
    /// <summary>
    /// Rodzaj kwoty w wyszukiwaniu faktur (v1)
    /// </summary>
    public enum QueryAmountType
    {
        brutto,
        netto
    }
}
