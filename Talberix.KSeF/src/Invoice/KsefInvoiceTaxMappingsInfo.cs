using Talberix.KSeF.Communication.Invoice;

namespace Talberix.KSeF.Invoice
{
    /// <summary>
    /// Field names are stored as strings, so a typo surfaces only when the mapping is applied, not
    /// at compile time.
    /// </summary>
    public class KsefInvoiceTaxMappingsInfo
    {
        // Mapowanie stawki podatku z wiersza
        public TStawkaPodatku StawkaPodatkuWiersz { get; set; } // Spodziewana wartość 'TStawkaPodatku' [https://www.gov.pl/web/kas/struktura-jpk-fa4-18-02-2025]

        // Mapowanie pol podatków
        public string PolePodstawaPodatku { get; set; }
        public string PoleKwotaPodatku { get; set; }
        public string PoleKwotaPodatkuPLN { get; set; }
    }
}
