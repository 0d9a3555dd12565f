/*
 * Base of the recipient identifiers. construct maps none, onip, other and vatUE to subclasses that
 * fix type, while identifier and ToString live here.
 */
using System;

namespace Talberix.KSeF.Communication.Invoice
{
	[Attributes.MappingDiscriminator("type", "construct")]
	public class SubjectIdentifierToType
	{
		/// <summary>
		/// Tak/Nie
		/// </summary>
		public SubjectIdentifierToTypeType type { get; set; }

		/// <summary>
		/// Ten digits: the first is 1-9 and the next two are not both zero, so 1234567890 matches
		/// and 1004567890 does not.
		/// </summary>
		[HelpInfo("[1-9]((\\d[1-9])|([1-9]\\d))\\d{7}")]
		public string identifier { get; set; }

		public static SubjectIdentifierToType construct(SubjectIdentifierToTypeType type)
		{
			switch (type)
			{
				case SubjectIdentifierToTypeType.none:
					return new SubjectIdentifierToNoneType();
				case SubjectIdentifierToTypeType.onip:
					return new SubjectIdentifierToCompanyType();
				case SubjectIdentifierToTypeType.other:
					return new SubjectIdentifierToOtherType();
				case SubjectIdentifierToTypeType.vatUE:
					return new SubjectIdentifierToVatUeType();
				// Any other value throws a plain Exception.
				default:
					throw new Exception("Niewłaściwe wywołanie");
			}
		}

		public override string ToString()
		{
			return this.identifier ?? "";
		}
	}
}
