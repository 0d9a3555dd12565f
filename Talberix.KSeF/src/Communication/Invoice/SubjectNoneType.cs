/*
 * Type none; its empty ToString makes SubjectToType and SubjectByType show identifiers instead.
 */
namespace Talberix.KSeF.Communication.Invoice
{
	public class SubjectNoneType : SubjectNameType
	{
		public SubjectNoneType() : base()
		{
			type = SubjectType.none;
		}

		public override string ToString()
		{
			return "";
		}
	}
}
