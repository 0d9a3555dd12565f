namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Uproszczona informacja o formularzu (kod systemowy, wersja schemy, wartość)
    /// </summary>
    public class FormCode
    {
        /// <summary>
        /// Built from the first invoice in BatchSessionOpen.
        /// </summary>
        public string SystemCode { get; set; }
        public string SchemaVersion { get; set; }
        public string Value { get; set; }
    }
}
