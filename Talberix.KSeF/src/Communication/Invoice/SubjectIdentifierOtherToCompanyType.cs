/*
 * Fixes type to onip; everything else comes from SubjectIdentifierOtherToType.
 */
namespace Talberix.KSeF.Communication.Invoice
{
	public class SubjectIdentifierOtherToCompanyType : SubjectIdentifierOtherToType
	{
		public SubjectIdentifierOtherToCompanyType() : base()
		{
			type = SubjectIdentifierOtherToTypeType.onip;
		}
	}
}
