using System;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// A buyer identifier for queries, with type and value as strings.
    /// </summary>
    public class InvoiceQueryBuyerIdentifier
    {
        public String Type { get; set; }
        public String Value { get; set; }
    }
}
