namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Nabywca w metadanych faktury
    /// </summary>
    public class InvoiceMetadataBuyer
    {
        public InvoiceMetadataBuyerIdentifier Identifier { get; set; }
        public string Name { get; set; }
    }
}
