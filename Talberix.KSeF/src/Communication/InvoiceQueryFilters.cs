using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Talberix.KSeF.Communication.Invoice;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Invoice query filters. Nullable and list members may be left unset.
    /// </summary>
    public class InvoiceQueryFilters
    {
        public InvoiceQuerySubjectType SubjectType { get; set; }
        public InvoiceQueryDateRange DateRange { get; set; }
        public string KsefNumber { get; set; }
        public string InvoiceNumber { get; set; }
        public InvoiceQueryAmount Amount { get; set; }
        public string SellerNip { get; set; }
        /// <summary>
        /// Identyfikator nabywcy: rodzaj (np. "Nip") i wartość.
        /// </summary>
        [JsonProperty("buyerIdentifier")]
        public InvoiceQueryBuyerIdentifier InvoiceQueryBuyerIdentifier { get; set; }		
        /// <summary>
        /// A list of currencies; an invoice can match any of them. Written as names (e.g. "PLN").
        /// </summary>
        [JsonProperty(ItemConverterType = typeof(StringEnumConverter))]
        public List<TKodWaluty> CurrencyCodes { get; set; }
        public InvoicingMode? InvoicingMode { get; set; }
        public bool? IsSelfInvoicing { get; set; }
        public InvoiceQueryFormType? FormType { get; set; }
        public List<InvoiceType> InvoiceTypes { get; set; }
        public bool? HasAttachment { get; set; }

    }
}
