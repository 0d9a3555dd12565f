/*
 * Supplies the JSON entry points and shared serializer settings for the root Welcome9 type.
 * FromJson and the ToJson extension both go through Converter.Settings, so reading and writing use
 * the same converters: TypeEnumConverter for TypeEnum fields and an ISO date converter that treats
 * dates without a zone as UTC. Settings is one static instance shared by every call.
 */
using System;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Talberix.KSeF.Communication.Common
{
    public class Welcome9
    {
        public static Welcome9 FromJson(string json) => JsonConvert.DeserializeObject<Welcome9>(json, Talberix.KSeF.Communication.Common.Converter.Settings);
    }

    public static class Serialize
    {
        public static string ToJson(this Welcome9 self) => JsonConvert.SerializeObject(self, Talberix.KSeF.Communication.Common.Converter.Settings);
    }

    internal static class Converter
    {
        /// <summary>
        /// MetadataPropertyHandling.Ignore lets keys such as "$ref" read as ordinary properties
        /// instead of Json.NET reference metadata; DateParseHandling.None keeps date-like strings
        /// as strings until a typed member asks for a date.
        /// </summary>
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            Converters =
            {
                TypeEnumConverter.Singleton,
                new IsoDateTimeConverter { DateTimeStyles = DateTimeStyles.AssumeUniversal }
            }
        };
    }

    internal class TypeEnumConverter : JsonConverter
    {
        /// <summary>
        /// Claims both TypeEnum and TypeEnum?, which is why a JSON null returns null below.
        /// </summary>
        public override bool CanConvert(Type t) => t == typeof(TypeEnum) || t == typeof(TypeEnum?);

        public override object ReadJson(JsonReader reader, Type t, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null) return null;
            var value = serializer.Deserialize<string>(reader);
            // Only the exact text "string" maps; for example "integer" or "String" reaches the
            // throw.
            if (value == "string")
            {
                return TypeEnum.String;
            }
            throw new Exception("Cannot unmarshal type TypeEnum");
        }

        public override void WriteJson(JsonWriter writer, object untypedValue, JsonSerializer serializer)
        {
            if (untypedValue == null)
            {
                serializer.Serialize(writer, null);
                return;
            }
            var value = (TypeEnum)untypedValue;
            // The write side mirrors the read side: TypeEnum.String becomes "string" and any other
            // value throws.
            if (value == TypeEnum.String)
            {
                serializer.Serialize(writer, "string");
                return;
            }
            throw new Exception("Cannot marshal type TypeEnum");
        }

        public static readonly TypeEnumConverter Singleton = new TypeEnumConverter();
    }
}
