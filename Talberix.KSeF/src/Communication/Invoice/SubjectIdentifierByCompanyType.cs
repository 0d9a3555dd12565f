/*
 * Identifier variant that fixes type to onip, as construct expects; ToString yields identifier, or
 * an empty string when it is null.
 */
namespace Talberix.KSeF.Communication.Invoice
{
	public class SubjectIdentifierByCompanyType : ApiSubjectIdentifierByType
	{
		public SubjectIdentifierByCompanyType() : base()
		{
			type = SubjectIdentifierTypeType.onip;
		}

		public string identifier { get; set; }

		public override string ToString()
		{
			return this.identifier ?? "";
		}
	}

}
