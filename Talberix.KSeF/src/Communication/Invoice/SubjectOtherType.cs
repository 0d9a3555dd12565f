/*
 * Plain data for another party: identifier, polymorphic name and the ubjectOtherType value.
 */
namespace Talberix.KSeF.Communication.Invoice
{
	public class SubjectOtherType
	{
		/// <summary>
		/// Tak/Nie
		/// </summary>
		public SubjectIdentifierOtherToType issuedToIdentifier { get; set; }
		public SubjectNameType issuedToName { get; set; }
		public SubjectOtherTypeType ubjectOtherType { get; set; }
	}
}
