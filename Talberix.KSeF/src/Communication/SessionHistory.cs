namespace Talberix.KSeF.Communication
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>
	/// Tracks one session by reference number, with three lists of invoice ids (uploaded,
	/// confirmed, failed) and text summaries for display.
	/// </summary>
	public class SessionHistory
    {
		public string ReferenceNumber { get; set; }
		public DateTime? Timestamp { get; set; }
		private List<string> _invoicesUploaded;
		/// <summary>
		/// Each list getter creates an empty list on first read when the field is null, so these
		/// getters never return null, even after null was assigned.
		/// </summary>
		public List<string> InvoicesUploaded { get { if (_invoicesUploaded == null) _invoicesUploaded = new List<string>(); return _invoicesUploaded; } set { _invoicesUploaded = value; } }
		private List<string> _invoicesConfirmed;
		public List<string> InvoicesConfirmed { get { if (_invoicesConfirmed == null) _invoicesConfirmed = new List<string>(); return _invoicesConfirmed; } set { _invoicesConfirmed = value; } }
		private List<string> _invoicesFailed;
		public List<string> InvoicesFailed { get { if (_invoicesFailed == null) _invoicesFailed = new List<string>(); return _invoicesFailed; } set { _invoicesFailed = value; } }

		public string DescForComboBox()
		{
			string desc = string.Empty;
			if (Timestamp.HasValue) { desc += Timestamp.Value.ToString("dd MMM, HH:mm:ss"); }
			if (InvoicesConfirmed.Count > 0) { desc += $" ({InvoicesConfirmed.Count})"; }
			// One asterisk per uploaded invoice; for example, 3 uploaded adds " ***" after the
			// confirmed count in parentheses.
			if (InvoicesUploaded.Count > 0) { desc += " " + "".PadRight(InvoicesUploaded.Count, '*'); }
			return desc;
		}

		public override string ToString()
		{
			return $"{ReferenceNumber} uploaded: {InvoicesUploaded.Count}, confirmed: {InvoicesConfirmed.Count}, failed: {InvoicesFailed.Count}";
		}
	}
}
