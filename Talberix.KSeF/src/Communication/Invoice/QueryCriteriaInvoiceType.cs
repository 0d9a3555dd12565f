/*
 * Base of the query criteria, told apart by type. construct maps detail, range and incremental to
 * their subclasses, and each subclass also sets that type in its own constructor.
 */
using Newtonsoft.Json;
using System;
using Talberix.KSeF.Attributes;

namespace Talberix.KSeF.Communication.Invoice
{
	[MappingDiscriminator("type", "construct")]
	public class QueryCriteriaInvoiceType
	{

		[JsonProperty("hidingDateFrom", NullValueHandling = NullValueHandling.Ignore)]
		public string hidingDateFrom { get; set; }

		[JsonProperty("hidingDateTo", NullValueHandling = NullValueHandling.Ignore)]
		public string hidingDateTo { get; set; }

		/// <summary>
		/// A bool is never null, so isHidden is always written, false included.
		/// </summary>
		[JsonProperty("isHidden", NullValueHandling = NullValueHandling.Ignore)]
		public bool isHidden { get; set; }

		public SubjectTypeType subjectType { get; set; }

		public QueryCriteriaType type { get; set; }

		public static QueryCriteriaInvoiceType construct(QueryCriteriaType subjectType)
		{
			QueryCriteriaInvoiceType r;
			switch (subjectType)
			{
				case QueryCriteriaType.detail:
					r = new QueryCriteriaInvoiceDetailType();
					break;
				case QueryCriteriaType.range:
					r = new QueryCriteriaInvoiceRangeType();
					break;
				case QueryCriteriaType.incremental:
					r = new QueryCriteriaInvoiceIncrementalType();
					break;
				// Any other value throws a plain Exception.
				default:
					throw new Exception("Niewłaściwa inicjacja");
			}
			return r;
		}
	}
}
