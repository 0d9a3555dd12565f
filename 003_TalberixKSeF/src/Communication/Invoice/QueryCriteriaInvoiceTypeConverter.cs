using Newtonsoft.Json;
using System;

namespace Talberix.KSeF.Communication.Invoice
{
	/// <summary>
	/// Converter for query criteria types.
	/// </summary>
	class QueryCriteriaInvoiceTypeConverter : JsonConverter<QueryCriteriaInvoiceType>
	{
		public static readonly QueryCriteriaInvoiceTypeConverter Singleton = new QueryCriteriaInvoiceTypeConverter();

		public override void WriteJson(JsonWriter writer, QueryCriteriaInvoiceType value, JsonSerializer serializer)
		{
			// Writes each property value in turn, without property names or enclosing object.
			foreach (var p in value.GetType().GetProperties())
			{
				var pc = p.GetValue(value, null);
				serializer.Serialize(writer, pc);
			}
		}

		public override QueryCriteriaInvoiceType ReadJson(JsonReader reader, Type objectType, QueryCriteriaInvoiceType existingValue, bool hasExistingValue, JsonSerializer serializer)
		{
			if (reader.TokenType == JsonToken.Null)
			{
				return null;
			}

			// The subclass comes from the existing value's type; a null existing value throws, and
			// the JSON body is not read.
			switch (existingValue.type)
			{
				case QueryCriteriaType.incremental:
					return new QueryCriteriaInvoiceIncrementalType();
				case QueryCriteriaType.range:
					return new QueryCriteriaInvoiceRangeType();
				case QueryCriteriaType.detail:
					return new QueryCriteriaInvoiceDetailType();
				default:
					throw new Exception("Cannot unmarshal type QueryCriteriaInvoiceType");
			}
		}
	}
}
