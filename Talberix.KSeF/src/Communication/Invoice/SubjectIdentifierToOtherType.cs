/*
 * Fixes type to other; identifier and ToString come from the base.
 */
namespace Talberix.KSeF.Communication.Invoice
{
	public class SubjectIdentifierToOtherType : SubjectIdentifierToType
	{
		public SubjectIdentifierToOtherType() : base()
		{
			type = SubjectIdentifierToTypeType.other;
		}
	}
}
