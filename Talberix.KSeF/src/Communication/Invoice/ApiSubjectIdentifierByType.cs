/*
 * Base of a family of identifiers told apart by the type value. construct returns the matching
 * subclass, and the base ToString gives "?" because it holds no identifier.
 */
using Talberix.KSeF.Attributes;
using System;

namespace Talberix.KSeF.Communication.Invoice
{
	[MappingDiscriminator("type", "construct")]
	public class ApiSubjectIdentifierByType
	{
		public SubjectIdentifierTypeType type { get; set; }

		public static ApiSubjectIdentifierByType construct(SubjectIdentifierTypeType type)
		{
			switch (type)
			{
				case SubjectIdentifierTypeType.@int:
					return new ApiSubjectIdentifierInternalType();
				case SubjectIdentifierTypeType.onip:
					return new SubjectIdentifierByCompanyType();
				// Values other than @int and onip throw a plain Exception.
				default:
					throw new Exception("Niewłaściwa inicjacja");
			}
		}

		public override string ToString()
		{
			return "?";
		}
	}
}
