/*
 * Newtonsoft creation converter for issuer identifiers. Create reads the JSON as the base type
 * only to learn its type, then returns the empty subclass that construct builds for that value.
 */
using Talberix.KSeF.Communication.Invoice;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace Talberix.KSeF.Communication.JsonConverters
{
	public class SubjectIdentifierByTypeConverter : JsonCreationConverter<ApiSubjectIdentifierByType>
	{
		public ApiSubjectIdentifierByType ReadJson(JsonReader reader, Type objectType, ApiSubjectIdentifierByType existingValue, bool hasExistingValue, JsonSerializer serializer)
		{
			// Keeps an existing instance; otherwise it returns a bare base object without reading
			// the token.
			if (hasExistingValue)
			{
				return existingValue;
			}

			return new ApiSubjectIdentifierByType();
		}

		protected override ApiSubjectIdentifierByType Create(Type objectType, JObject jObject)
		{
			var result = jObject.ToObject<ApiSubjectIdentifierByType>();
			if (result != null)
			{
				SubjectIdentifierTypeType type = result?.type ?? SubjectIdentifierTypeType.onip;
				result = ApiSubjectIdentifierByType.construct(type);
			}
			return result;
		}

		/// <summary>
		/// An explicit JSON null still counts as present, because the indexer returns a JValue
		/// rather than null.
		/// </summary>
		private bool FieldExists(string fieldName, JObject jObject)
		{
			return jObject[fieldName] != null;
		}
	}
}
