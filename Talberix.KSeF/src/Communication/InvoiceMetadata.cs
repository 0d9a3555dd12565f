/*
 * Describes one invoice as listed in a metadata query: identifiers, the dates kept as raw strings,
 * seller and buyer, decimal amounts, mode and type, and any third subjects or authorised subject.
 * The helper members turn nullable or missing parts into safe defaults for display.
 */
using System;
using System.Collections.Generic;
using Talberix.KSeF.Communication.Invoice;

namespace Talberix.KSeF.Communication
{
    public class InvoiceMetadata
    {
        public string KsefNumber { get; set; }
        public string InvoiceNumber { get; set; }
        public string IssueDate { get; set; }
        public string InvoicingDate { get; set; }
        public string AcquisitionDate { get; set; }
        public string PermanentStorageDate { get; set; }
        public InvoiceMetadataSeller Seller { get; set; }
        public InvoiceMetadataBuyer Buyer { get; set; }
        public decimal NetAmount { get; set; }
        public decimal GrossAmount { get; set; }
        public decimal VatAmount { get; set; }
        public string Currency { get; set; }
        public InvoicingMode? InvoicingMode { get; set; }
        public InvoiceType? InvoiceType { get; set; }
        /// <summary>
        /// Returns the enum member's name, or an empty string when InvoiceType is unset.
        /// </summary>
        public string InvoiceTypeStr() { 
            if (!InvoiceType.HasValue) { return String.Empty; }
            return InvoiceType.Value.ToString();
        }
        public FormCode FormCode { get; set; }
        public bool IsSelfInvoicing { get; set; }
        public bool HasAttachment { get; set; }
        public string InvoiceHash { get; set; }
        public string HashOfCorrectedInvoice { get; set; }
        public List<InvoiceMetadataThirdSubject> ThirdSubjects { get; set; }
        /// <summary>
        /// Zero when the list is null, so callers need not check ThirdSubjects first.
        /// </summary>
        public int ThirdSubjectsCount { get { return ThirdSubjects?.Count ?? 0; } }
        public InvoiceMetadataAuthorizedSubject AuthorizedSubject { get; set; }
    }
}
