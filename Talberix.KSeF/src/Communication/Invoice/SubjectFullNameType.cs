/*
 * Name variant with type fn; ToString yields fullName, or an empty string when it is null.
 */
namespace Talberix.KSeF.Communication.Invoice
{
	public class SubjectFullNameType : SubjectNameType
	{
		public SubjectFullNameType() : base()
		{
			type = SubjectType.fn;
		}

		public string fullName { get; set; }

		public override string ToString()
		{
			return this.fullName ?? "";
		}
	}

}
