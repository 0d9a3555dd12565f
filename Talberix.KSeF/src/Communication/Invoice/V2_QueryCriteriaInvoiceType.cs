/*
 * Flat query criteria whose type is a free string rather than the enum used elsewhere.
 */
namespace Talberix.KSeF.Communication.Invoice
{
	public class V2_QueryCriteriaInvoiceType
	{
		public string hidingDateFrom { get; set; }

		public string hidingDateTo { get; set; }

		public bool isHidden { get; set; }

		public SubjectTypeType subjectType { get; set; }

		public string type { get; set; }
	}
}
