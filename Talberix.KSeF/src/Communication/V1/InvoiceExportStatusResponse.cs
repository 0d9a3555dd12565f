/*
 * Export status: status info, completion date and package. SymmetricKeyInfo is skipped by
 * XmlSerializer, and IsSuccessfull reports false when Status is null.
 */
using System.Xml.Serialization;

namespace Talberix.KSeF.Communication.V1
{
	public class InvoiceExportStatusResponse : ApiResponse
	{
		/// <summary>
		/// Status
		/// </summary>
		public StatusInfo Status { get; set; }

		/// <summary>
		/// Data udostepnienia paczki
		/// </summary>
		public string CompletedDate { get; set; }

		public InvoicePackage Package { get; set; }

		[XmlIgnore]
		public SymmetricKeyInfo SymmetricKeyInfo { get; set; }

		public bool IsSuccessfull() => Status?.IsSuccesStatus() ?? false;
	}
}
