using System;
using Talberix.KSeF.Communication.Invoice;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Identifies a buyer by an identifier type and a value string.
    /// </summary>
    public class InvoiceMetadataBuyerIdentifier
    {
        public BuyerIdentifierType Type { get; set; }
        public string Value { get; set; }
    }
}
