/*
 * Fixes type to none; everything else comes from SubjectIdentifierOtherToType.
 */
namespace Talberix.KSeF.Communication.Invoice
{
	public class SubjectIdentifierOtherToNoneType : SubjectIdentifierOtherToType
	{
		public SubjectIdentifierOtherToNoneType() : base()
		{
			type = SubjectIdentifierOtherToTypeType.none;
		}
	}
}
