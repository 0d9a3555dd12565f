/*
 * Base of the other-party identifiers, told apart by type. construct maps each of the five handled
 * values to a subclass whose constructor sets that same value, so a created object reports the
 * type it was built for.
 */
using System;

namespace Talberix.KSeF.Communication.Invoice
{
	[Attributes.MappingDiscriminator("type", "construct")]
	public class SubjectIdentifierOtherToType
	{
		public static SubjectIdentifierOtherToType construct(SubjectIdentifierOtherToTypeType type)
		{
			switch (type)
			{
				case SubjectIdentifierOtherToTypeType.@int:
					return new SubjectIdentifierOtherToInternalType();
				case SubjectIdentifierOtherToTypeType.none:
					return new SubjectIdentifierOtherToNoneType();
				case SubjectIdentifierOtherToTypeType.nrId:
					return new SubjectIdentifierOtherToNrIdType();
				case SubjectIdentifierOtherToTypeType.onip:
					return new SubjectIdentifierOtherToCompanyType();
				case SubjectIdentifierOtherToTypeType.vatUE:
					return new SubjectIdentifierOtherToVatUeType();
				// Unlisted values throw a plain Exception.
				default:
					throw new Exception("Błędne wywołanie");
			}
		}
		public SubjectIdentifierOtherToTypeType type { get; set; }
	}
}
