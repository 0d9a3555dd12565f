/*
 * Carries one invoice header as plain data. Amounts and timestamps are strings, parties use the
 * polymorphic subject types, and ToString joins type, reference and KSeF number for display.
 */
using System.Collections.Generic;

namespace Talberix.KSeF.Communication.Invoice
{
	public class InvoiceHeaderType
	{
		public string acquisitionTimestamp { get; set; }

		public string currency { get; set; }

		public bool faP17Annotation { get; set; }

		public string gross { get; set; }

		public FileUnlimitedHashType invoiceHash { get; set; }

		public string invoiceReferenceNumber { get; set; }

		public InvoiceType invoiceType { get; set; }

		public string invoicingDate { get; set; }

		public string ksefReferenceNumber { get; set; }

		public string net { get; set; }

		public string schemaVersion { get; set; }

		public SubjectByType subjectBy { get; set; }

		public SubjectByType subjectByK { get; set; }

		public SubjectToType subjectTo { get; set; }

		public List<SubjectToType> subjectToKList { get; set; }

		public List<SubjectAuthorizedType> subjectsAuthorizedList { get; set; }

		public List<SubjectOtherType> subjectsOtherList { get; set; }

		public override string ToString()
		{
			// Null parts print empty: reference FV/7 with no KSeF number gives "<type name> FV/7
			// ()".
			return $"{invoiceType} {invoiceReferenceNumber} ({ksefReferenceNumber})";
		}

		/// <summary>
		/// Shape given for vat: an optional minus, 1 to 10 digits and an optional two-digit
		/// fraction, e.g. -1234.50.
		/// </summary>
		[HelpInfo("(\\-)?\\d{1,10}(\\.\\d{2})?")]
		public string vat { get; set; }
	}
}
