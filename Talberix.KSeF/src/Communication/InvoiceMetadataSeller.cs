namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// A seller identified by NIP and name.
    /// </summary>
    public class InvoiceMetadataSeller
    {
        public string Nip { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Formats as name then NIP in parentheses, e.g. "Acme (1234567890)".
        /// </summary>
        public override string ToString()
        {
            return $"{this.Name} ({this.Nip})";
        }
    }
}
