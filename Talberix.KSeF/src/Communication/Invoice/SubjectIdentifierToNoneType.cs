/*
 * Fixes type to none; identifier and ToString come from the base.
 */
namespace Talberix.KSeF.Communication.Invoice
{
	public class SubjectIdentifierToNoneType : SubjectIdentifierToType
	{
		public SubjectIdentifierToNoneType() : base()
		{
			type = SubjectIdentifierToTypeType.none;
		}
	}
}
