/*
 * Variant that fixes type to @int, as construct expects; ToString yields identifier, or an empty
 * string when it is null.
 */
namespace Talberix.KSeF.Communication.Invoice
{
	public class ApiSubjectIdentifierInternalType : ApiSubjectIdentifierByType
	{
		public ApiSubjectIdentifierInternalType() : base()
		{
			type = SubjectIdentifierTypeType.@int;
		}

		public string identifier { get; set; }

		public override string ToString()
		{
			return this.identifier ?? "";
		}
	}
}
