/*
 * Type pn; ToString prefixes "os.fiz. " to the first name and surname, and a null part prints
 * empty.
 */
namespace Talberix.KSeF.Communication.Invoice
{
	public class SubjectPersonNameType : SubjectNameType
	{
		public SubjectPersonNameType() : base()
		{
			type = SubjectType.pn;
		}

		public string firstName { get; set; }
		public string surname { get; set; }

		public override string ToString()
		{
			return "os.fiz. " + firstName + " " + surname;
		}
	}
}
