/*
 * Fixes type to vatUE; everything else comes from SubjectIdentifierOtherToType.
 */
namespace Talberix.KSeF.Communication.Invoice
{
	public class SubjectIdentifierOtherToVatUeType : SubjectIdentifierOtherToType
	{
		public SubjectIdentifierOtherToVatUeType() : base()
		{
			type = SubjectIdentifierOtherToTypeType.vatUE;
		}
	}
}
