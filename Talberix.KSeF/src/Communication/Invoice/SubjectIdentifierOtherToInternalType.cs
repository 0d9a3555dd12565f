/*
 * Assembly-internal variant that fixes type to @int, the value construct maps here.
 */
namespace Talberix.KSeF.Communication.Invoice
{
	internal class SubjectIdentifierOtherToInternalType : SubjectIdentifierOtherToType
	{
		public SubjectIdentifierOtherToInternalType() : base()
		{
			type = SubjectIdentifierOtherToTypeType.@int;
		}
	}
}
