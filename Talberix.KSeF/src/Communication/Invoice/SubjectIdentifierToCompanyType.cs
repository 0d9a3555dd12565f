/*
 * Fixes type to onip; identifier and ToString come from the base.
 */
namespace Talberix.KSeF.Communication.Invoice
{
	public class SubjectIdentifierToCompanyType : SubjectIdentifierToType
	{
		public SubjectIdentifierToCompanyType() : base()
		{
			type = SubjectIdentifierToTypeType.onip;
		}
	}
}
