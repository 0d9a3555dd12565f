namespace Talberix.KSeF.Interfaces
{
    /// <summary>
    /// Wspólny interfejs faktur FA(2) i FA(3)
    /// </summary>
    public interface IFaktura
    {
        string InvoiceId();
        string ToXml();
        string wersjaSchemy();
        string kodSystemowy();
        string kodFormularza();
    }
}
