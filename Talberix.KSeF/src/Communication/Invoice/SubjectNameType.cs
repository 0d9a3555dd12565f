/*
 * Base of the subject names, told apart by type. construct maps fn, none and pn to subclasses and
 * sets type again on the result, while tradeName is shared by all of them.
 */
using System;

namespace Talberix.KSeF.Communication.Invoice
{
	[Attributes.MappingDiscriminator("type", "construct")]
	public class SubjectNameType
	{

		public string tradeName { get; set; }
		public SubjectType type { get; set; }

		public static SubjectNameType construct(SubjectType type)
		{
			SubjectNameType r;
			switch (type)
			{
				case SubjectType.fn:
					r = new SubjectFullNameType();
					break;
				case SubjectType.none:
					r = new SubjectNoneType();
					break;
				case SubjectType.pn:
					r = new SubjectPersonNameType();
					break;
				default:
					throw new Exception("Niewłaściwe wywołanie");
			}
			r.type = type;
			return r;
		}
	}
}
