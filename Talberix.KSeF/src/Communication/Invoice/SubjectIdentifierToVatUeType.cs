/*
 * Fixes type to vatUE; identifier and ToString come from the base.
 */
namespace Talberix.KSeF.Communication.Invoice
{
	public class SubjectIdentifierToVatUeType : SubjectIdentifierToType
	{
		public SubjectIdentifierToVatUeType() : base()
		{
			type = SubjectIdentifierToTypeType.vatUE;
		}
	}
}
