/*
 * Fixes type to nrId; everything else comes from SubjectIdentifierOtherToType.
 */
namespace Talberix.KSeF.Communication.Invoice
{
	public class SubjectIdentifierOtherToNrIdType : SubjectIdentifierOtherToType
	{
		public SubjectIdentifierOtherToNrIdType() : base()
		{
			type = SubjectIdentifierOtherToTypeType.nrId;
		}
	}
}
