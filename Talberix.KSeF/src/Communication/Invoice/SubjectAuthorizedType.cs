/*
 * Plain data for an authorized party: identifier, polymorphic name and a kind value.
 */
namespace Talberix.KSeF.Communication.Invoice
{
	public class SubjectAuthorizedType
	{
		/// <summary>
		/// Tak/Nie
		/// </summary>
		public SubjectIdentifierToType issuedToIdentifier { get; set; }
		public SubjectNameType issuedToName { get; set; }
		public SubjectAuthorizedTypeType subjectAuthorizedType { get; set; }
	}
}
