/*
 * Builds a T from a JSON object and, when the resulting type carries
 * MappingDiscriminatorAttribute, swaps it for the object returned by the named construct method.
 * It runs inside JsonCreationConverter.ReadJson, which then populates whatever object comes back
 * from the same JSON.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Talberix.KSeF.Attributes;

namespace Talberix.KSeF.Communication.JsonConverters
{
    public class ApiCreationByTypeConverter<T>: JsonCreationConverter<T>
    {

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
        protected override T Create(Type objectType, JObject jObject)
        {
            // ToObject uses a fresh default serializer rather than the caller's, so the outer
            // call's converters and settings do not apply to this first pass.
            var result = jObject.ToObject<T>();

            var attr = (MappingDiscriminatorAttribute)result.GetType().GetCustomAttributes(typeof(MappingDiscriminatorAttribute), true).FirstOrDefault();
            if(attr != null)
            {
                var fieldProp = result.GetType().GetProperty(attr.FieldName);
                // GetMethod finds only public methods, and Invoke with a null target needs a
                // static one whose result casts to T; if the property or method is missing, the
                // plain object is kept.
                var constuctMethod = result.GetType().GetMethod(attr.ConstructMethod);
                if(fieldProp != null && constuctMethod != null)
                {
                    var fieldValue = fieldProp.GetValue(result, null);
                    result = (T)constuctMethod.Invoke(null, new object[] { fieldValue });
                }
            }

            return result;
        }

        private bool FieldExists(string fieldName, JObject jObject)
        {
            return jObject[fieldName] != null;
        }
    }
}
