namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Parametry eksportu faktur
    /// </summary>
    public class InvoiceExportRequest
    {
        /// <summary>
        /// Key and IV the service will use to encrypt the exported package.
        /// </summary>
        public EncryptionInfo Encryption { get; set; }
        public InvoiceQueryFilters Filters { get; set; }
    }
}
