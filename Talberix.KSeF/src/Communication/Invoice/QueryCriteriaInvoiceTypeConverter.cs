/*
 * Reads and writes QueryCriteriaInvoiceType polymorphically for Newtonsoft. Reading looks at the
 * JSON type field, creates the matching subclass and populates it from the same object. Writing
 * emits the runtime object's public properties by reflection, and Singleton is a shared instance.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace Talberix.KSeF.Communication.Invoice
{
	class QueryCriteriaInvoiceTypeConverter : JsonConverter<QueryCriteriaInvoiceType>
	{
		public static readonly QueryCriteriaInvoiceTypeConverter Singleton = new QueryCriteriaInvoiceTypeConverter();

		public override void WriteJson(JsonWriter writer, QueryCriteriaInvoiceType value, JsonSerializer serializer)
		{
			// Writes each property with its name inside an enclosing object.
			writer.WriteStartObject();
			// GetType() brings in the subclass fields; every public property is written, and a
			// null value is written as JSON null.
			foreach (var p in value.GetType().GetProperties())
			{
				var pc = p.GetValue(value, null);
				writer.WritePropertyName(p.Name);
				serializer.Serialize(writer, pc);
			}
			writer.WriteEndObject();
		}

		public override QueryCriteriaInvoiceType ReadJson(JsonReader reader, Type objectType, QueryCriteriaInvoiceType existingValue, bool hasExistingValue, JsonSerializer serializer)
		{
			if (reader.TokenType == JsonToken.Null)
			{
				return null;
			}

			// The subclass comes from the JSON "type" value; the JSON body is then read into it.
			var obj = JObject.Load(reader);
			QueryCriteriaInvoiceType result;
			// A missing type field yields null here and falls to default, which throws just as an
			// unknown value does.
			switch (obj["type"]?.ToObject<QueryCriteriaType>(serializer))
			{
				case QueryCriteriaType.incremental:
					result = new QueryCriteriaInvoiceIncrementalType();
					break;
				case QueryCriteriaType.range:
					result = new QueryCriteriaInvoiceRangeType();
					break;
				case QueryCriteriaType.detail:
					result = new QueryCriteriaInvoiceDetailType();
					break;
				default:
					throw new Exception("Cannot unmarshal type QueryCriteriaInvoiceType");
			}
			// Populate overwrites the type set by the constructor with the same value from the
			// JSON.
			serializer.Populate(obj.CreateReader(), result);
			return result;
		}
	}
}
