/*
 * Recipient party. ToString shows the name text, or the identifier when that text is empty, so
 * issuedToName must be set.
 */
namespace Talberix.KSeF.Communication.Invoice
{
	public class SubjectToType
	{
		/// <summary>
		/// Tak/Nie
		/// </summary>
		public SubjectIdentifierToType issuedToIdentifier { get; set; }
		public SubjectNameType issuedToName { get; set; }

		public override string ToString()
		{
			var f = issuedToName.ToString();
			if (!string.IsNullOrEmpty(f))
			{
				return f;
			}
			return issuedToIdentifier.ToString();
		}
	}
}
