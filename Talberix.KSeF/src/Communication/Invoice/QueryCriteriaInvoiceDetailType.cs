using System.Collections.Generic;

namespace Talberix.KSeF.Communication.Invoice
{
	/// <summary>
	/// Detail query criteria, filtered by amount, currency, type, date, number and subjects.
	/// </summary>
	public class QueryCriteriaInvoiceDetailType : QueryCriteriaInvoiceType
	{
		public QueryCriteriaInvoiceDetailType() : base()
		{
			type = QueryCriteriaType.detail;
		}
		/// <summary>
		/// Tak/Nie
		/// 100.02
		/// </summary>
		public decimal amountFrom { get; set; }
		/// <summary>
		/// Tak/Nie
		/// 100.02
		/// </summary>
		public decimal amountTo { get; set; }
		public QueryAmountType amountType { get; set; }
		/// <summary>
		/// Tak/Nie
		/// [A-Z]{3}
		/// </summary>
		public List<TKodWaluty> currencyCodes { get; set; }
		/// <summary>
		/// Tak/Nie
		/// </summary>
		public bool faP17Annotation { get; set; }

		/// <summary>
		/// Tak/Nie
		/// </summary>
		public string invoiceNumber { get; set; }

		/// <summary>
		/// Tak/Nie
		/// </summary>
		public List<InvoiceType> invoiceTypes { get; set; }

		/// <summary>
		/// Tak/Nie
		/// </summary>
		public string invoicingDateFrom { get; set; }

		/// <summary>
		/// Tak/Nie
		/// </summary>
		public string invoicingDateTo { get; set; }

		/// <summary>
		/// Tak/Nie
		/// </summary>
		public string ksefReferenceNumber { get; set; }
		/// <summary>
		/// Tak/Nie
		/// </summary>
		public SubjectByType subjectBy { get; set; }
		/// <summary>
		/// Tak/Nie
		/// </summary>
		public SubjectToType subjectTo { get; set; }
	}
}
