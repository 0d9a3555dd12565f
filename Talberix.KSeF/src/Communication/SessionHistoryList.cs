/*
 * Keeps a list of SessionHistory entries and records invoice ids against them by reference number.
 * Each Add method looks up the entry with GetHistory; when none exists it adds a new entry holding
 * only that id, otherwise it appends the id to the matching list unless it is already there.
 * Confirmed and failed calls also remove the id from the uploaded list, so an invoice leaves
 * uploaded once it is resolved.
 */
namespace Talberix.KSeF.Communication
{
	using System.Collections.Generic;
	using System.Linq;
	using System;

	public class SessionHistoryList
	{
		private List<SessionHistory> _sessionHistory;

		public List<SessionHistory> SessionHistory { get { if (_sessionHistory == null) { _sessionHistory = new List<SessionHistory>(); } return _sessionHistory; } set { _sessionHistory = value; } }

		public void AddHistoryNewUploaded(string referenceNumber, string invoiceId, DateTime? timestamp = null)
		{
			var track = GetHistory(referenceNumber);
			if (track == null)
			{//nie ma nic ze sesji
				var h = new SessionHistory { ReferenceNumber = referenceNumber, InvoicesUploaded = new List<string>() { invoiceId } };
				// The timestamp is used only when a new entry is created; an existing entry keeps
				// its timestamp.
				if (timestamp.HasValue) { h.Timestamp = timestamp.Value;}
				this.SessionHistory.Add(h);
			}
			else
			{ //już jest wpis
				if (!track.InvoicesUploaded.Any(i => i == invoiceId)) track.InvoicesUploaded.Add(invoiceId);
			}
		}

		public void AddHistoryNewConfirmed(string referenceNumber, string invoiceId, DateTime? timestamp =null)
		{
			var track = GetHistory(referenceNumber);
			if (track == null)
			{//nie ma nic ze sesji
				var h = new SessionHistory { ReferenceNumber = referenceNumber, InvoicesConfirmed = new List<string>() { invoiceId } };
				if (timestamp.HasValue) { h.Timestamp = timestamp.Value; }
				this.SessionHistory.Add(h);
			}
			else
			{
				//już wpis jest
				if (!track.InvoicesConfirmed.Any(i => i == invoiceId)) { track.InvoicesConfirmed.Add(invoiceId); }
				// mógł przejść z uploaded
				if (track.InvoicesUploaded.Any(i => i == invoiceId)) { track.InvoicesUploaded.Remove(invoiceId); }
			}
		}


		public void AddHistoryNewFailed(string referenceNumber, string invoiceId, DateTime? timestamp = null)
		{
			var track = GetHistory(referenceNumber);
			if (track == null)
			{//nie ma nic ze sesji
				var h = new SessionHistory { ReferenceNumber = referenceNumber, InvoicesFailed = new List<string>() { invoiceId } };
				if (timestamp.HasValue) { h.Timestamp = timestamp.Value; }
				this.SessionHistory.Add(h);
			}
			else
			{
				//już wpis jest
				if (!track.InvoicesFailed.Any(i => i == invoiceId)) { track.InvoicesFailed.Add(invoiceId); }
				// mógł przejść z uploaded
				if (track.InvoicesUploaded.Any(i => i == invoiceId)) { track.InvoicesUploaded.Remove(invoiceId); }
			}
		}

		public SessionHistory GetHistory(string referenceNumber)
		{
			// Returns the first entry with an equal reference number, or null; the Add methods add
			// an entry only when none is found, so they never create duplicates.
			return SessionHistory.Where(s => s.ReferenceNumber == referenceNumber).FirstOrDefault();

		}
	}
}
