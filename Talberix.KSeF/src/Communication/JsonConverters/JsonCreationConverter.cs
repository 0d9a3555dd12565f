/*
 * Base for converters that choose which object to create from a loaded JSON object and then fill
 * it with the caller's serializer. Subclasses supply only Create; writing is switched off.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Reflection;

namespace Talberix.KSeF.Communication.JsonConverters
{
    public abstract class JsonCreationConverter<T> : JsonConverter
    {
        protected abstract T Create(Type objectType, JObject jObject);

        public override bool CanConvert(Type objectType)
        {
            // Matches T and every type assignable to it, so one converter covers a whole type
            // hierarchy.
            return typeof(T).IsAssignableFrom(objectType);
        }
        public override bool CanWrite => false;

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
                return null;
            // Loading the whole object first lets Create inspect any key before the target exists;
            // Populate then reads the same JObject again, so the calling serializer's converters
            // and settings apply to every member.
            var jObject = JObject.Load(reader);
            var target = Create(objectType, jObject);
            serializer.Populate(jObject.CreateReader(), target);
            return target;
        }

        /// <summary>
        /// Never called, because CanWrite is false.
        /// </summary>
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }
}
