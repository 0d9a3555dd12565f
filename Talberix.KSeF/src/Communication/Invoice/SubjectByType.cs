/*
 * Issuing party. ToString prefers the name's text and falls back to the identifier when that text
 * is empty, so issuedByName must not be null.
 */
using Talberix.KSeF.Communication.JsonConverters;
using Newtonsoft.Json;


namespace Talberix.KSeF.Communication.Invoice
{
	public class SubjectByType
	{
		public SubjectByType() : base() { }

		/// <summary>
		/// Tak/Nie
		/// </summary>
		public ApiSubjectIdentifierByType issuedByIdentifier { get; set; }

		public SubjectNameType issuedByName { get; set; }

		public override string ToString()
		{
			var f = issuedByName.ToString();
			if (!string.IsNullOrEmpty(f))
			{
				return f;
			}
			return issuedByIdentifier.ToString();
		}
	}
}
