/*
 * Typed Newtonsoft.Json model of an OpenAPI document for the batch endpoints. Paths maps the init,
 * finish and upload routes to operation objects, which nest request bodies, responses, parameters
 * and schemas down to media-type entries. The classes carry only JsonProperty mappings, so the
 * JSON keys, not the C# names, fix the wire format. Welcome3.FromJson and the ToJson extension are
 * the entry points for reading and writing. Both use the one shared Converter.Settings instance,
 * so both directions treat metadata keys and dates alike.
 */
namespace Talberix.KSeF.Communication.Batch.OpenApi
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Mirrors a JSON-schema object. The "required" array is read into
    /// PackageSignatureInitResponseTypeRequired as plain strings, and nothing here checks those
    /// names against Properties.
    /// </summary>
    public class PackageSignatureInitResponseType
    {
        [Newtonsoft.Json.JsonProperty("type")]
        public string Type { get; set; }

        [Newtonsoft.Json.JsonProperty("properties")]
        public PackageSignatureInitResponseTypeProperties Properties { get; set; }

        [Newtonsoft.Json.JsonProperty("required")]
        public string[] PackageSignatureInitResponseTypeRequired { get; set; }
    }

    public class PackageSignatureInitResponseTypeProperties
    {
        [Newtonsoft.Json.JsonProperty("packageName")]
        public ReferenceNumber PackageName { get; set; }

        [Newtonsoft.Json.JsonProperty("packagePartSignatureList")]
        public List PackagePartSignatureList { get; set; }
    }

    public class ExternalDocs
    {
        [Newtonsoft.Json.JsonProperty("description")]
        public string Description { get; set; }

        [Newtonsoft.Json.JsonProperty("url")]
        public Uri Url { get; set; }
    }

    public class Info
    {
        [Newtonsoft.Json.JsonProperty("contact")]
        public Contact Contact { get; set; }

        [Newtonsoft.Json.JsonProperty("description")]
        public string Description { get; set; }

        [Newtonsoft.Json.JsonProperty("title")]
        public string Title { get; set; }

        [Newtonsoft.Json.JsonProperty("version")]
        public string Version { get; set; }
    }

    public class Contact
    {
        [Newtonsoft.Json.JsonProperty("email")]
        public string Email { get; set; }

        [Newtonsoft.Json.JsonProperty("name")]
        public string Name { get; set; }

        [Newtonsoft.Json.JsonProperty("url")]
        public Uri Url { get; set; }
    }

    /// <summary>
    /// Each key is the literal route text, braces included. A route spelled differently in the
    /// document does not bind to these properties and is ignored under the default settings.
    /// </summary>
    public class Paths
    {
        [Newtonsoft.Json.JsonProperty("/batch/Finish")]
        public BatchFinish BatchFinish { get; set; }

        [Newtonsoft.Json.JsonProperty("/batch/Init")]
        public BatchInit BatchInit { get; set; }

        [Newtonsoft.Json.JsonProperty("/batch/Upload/{ReferenceNumber}/{PartName}")]
        public BatchUploadReferenceNumberPartName BatchUploadReferenceNumberPartName { get; set; }
    }

    public class BatchFinish
    {
        [Newtonsoft.Json.JsonProperty("post")]
        public BatchFinishPost Post { get; set; }
    }

    public class BatchFinishPost
    {
        [Newtonsoft.Json.JsonProperty("description")]
        public string Description { get; set; }

        [Newtonsoft.Json.JsonProperty("operationId")]
        public string OperationId { get; set; }

        [Newtonsoft.Json.JsonProperty("requestBody")]
        public PurpleRequestBody RequestBody { get; set; }

        /// <summary>
        /// Keyed by the operation's response entries, such as HTTP status codes, each mapped to
        /// content and a description. BatchInitPost and Put use the same shape.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("responses")]
        public Dictionary<string, ResponseValue> Responses { get; set; }

        [Newtonsoft.Json.JsonProperty("summary")]
        public string Summary { get; set; }

        [Newtonsoft.Json.JsonProperty("tags")]
        public string[] Tags { get; set; }
    }

    /// <summary>
    /// Request body of the finish operation, typed to JSON content. The init and upload bodies use
    /// PurpleContent for application/octet-stream instead.
    /// </summary>
    public class PurpleRequestBody
    {
        [Newtonsoft.Json.JsonProperty("content")]
        public ResponseContent Content { get; set; }

        /// <summary>
        /// Stays false when the document omits the "required" key, since a bool has no null state.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("required")]
        public bool RequestBodyRequired { get; set; }
    }

    public class ResponseContent
    {
        /// <summary>
        /// The media-type string is the JSON key, so only "application/json" content is picked up.
        /// Other media types under "content" are skipped on read.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("application/json")]
        public ApplicationJson ApplicationJson { get; set; }
    }

    public class ApplicationJson
    {
        [Newtonsoft.Json.JsonProperty("schema")]
        public ExceptionClass Schema { get; set; }
    }

    public class ResponseValue
    {
        [Newtonsoft.Json.JsonProperty("content")]
        public ResponseContent Content { get; set; }

        [Newtonsoft.Json.JsonProperty("description")]
        public string Description { get; set; }
    }

    public class BatchInit
    {
        [Newtonsoft.Json.JsonProperty("post")]
        public BatchInitPost Post { get; set; }
    }

    public class BatchInitPost
    {
        [Newtonsoft.Json.JsonProperty("description")]
        public string Description { get; set; }

        [Newtonsoft.Json.JsonProperty("operationId")]
        public string OperationId { get; set; }

        [Newtonsoft.Json.JsonProperty("requestBody")]
        public FluffyRequestBody RequestBody { get; set; }

        [Newtonsoft.Json.JsonProperty("responses")]
        public Dictionary<string, ResponseValue> Responses { get; set; }

        [Newtonsoft.Json.JsonProperty("summary")]
        public string Summary { get; set; }

        [Newtonsoft.Json.JsonProperty("tags")]
        public string[] Tags { get; set; }
    }

    public class FluffyRequestBody
    {
        [Newtonsoft.Json.JsonProperty("content")]
        public PurpleContent Content { get; set; }

        [Newtonsoft.Json.JsonProperty("required")]
        public bool RequestBodyRequired { get; set; }
    }

    public class PurpleContent
    {
        [Newtonsoft.Json.JsonProperty("application/octet-stream")]
        public ApplicationOctetStream ApplicationOctetStream { get; set; }
    }

    public class ApplicationOctetStream
    {
        [Newtonsoft.Json.JsonProperty("schema")]
        public Timestamp Schema { get; set; }
    }

    /// <summary>
    /// The upload route is described under "put", while init and finish are described under "post".
    /// </summary>
    public class BatchUploadReferenceNumberPartName
    {
        [Newtonsoft.Json.JsonProperty("put")]
        public Put Put { get; set; }
    }

    public class Put
    {
        [Newtonsoft.Json.JsonProperty("description")]
        public string Description { get; set; }

        [Newtonsoft.Json.JsonProperty("operationId")]
        public string OperationId { get; set; }

        [Newtonsoft.Json.JsonProperty("parameters")]
        public Parameter[] Parameters { get; set; }

        [Newtonsoft.Json.JsonProperty("requestBody")]
        public PutRequestBody RequestBody { get; set; }

        [Newtonsoft.Json.JsonProperty("responses")]
        public Dictionary<string, ResponseValue> Responses { get; set; }

        [Newtonsoft.Json.JsonProperty("summary")]
        public string Summary { get; set; }

        [Newtonsoft.Json.JsonProperty("tags")]
        public string[] Tags { get; set; }
    }

    public class Parameter
    {
        /// <summary>
        /// Where the parameter is supplied, as OpenAPI defines it, for example "path" or "query".
        /// </summary>
        [Newtonsoft.Json.JsonProperty("in")]
        public string In { get; set; }

        [Newtonsoft.Json.JsonProperty("name")]
        public string Name { get; set; }

        [Newtonsoft.Json.JsonProperty("required")]
        public bool ParameterRequired { get; set; }

        [Newtonsoft.Json.JsonProperty("schema")]
        public Schema Schema { get; set; }
    }

    public class Schema
    {
        [Newtonsoft.Json.JsonProperty("type")]
        public string Type { get; set; }
    }

    public class PutRequestBody
    {
        [Newtonsoft.Json.JsonProperty("content")]
        public PurpleContent Content { get; set; }

        [Newtonsoft.Json.JsonProperty("description")]
        public string Description { get; set; }

        [Newtonsoft.Json.JsonProperty("required")]
        public bool RequestBodyRequired { get; set; }
    }

    public class Server
    {
        [Newtonsoft.Json.JsonProperty("description")]
        public string Description { get; set; }

        [Newtonsoft.Json.JsonProperty("url")]
        public Uri Url { get; set; }

        [Newtonsoft.Json.JsonProperty("variables")]
        public Variables Variables { get; set; }
    }

    /// <summary>
    /// Has no members, so any server variables in the document are dropped on read. When set, it is
    /// written back as an empty object.
    /// </summary>
    public class Variables
    {
    }

    public class Tag
    {
        [Newtonsoft.Json.JsonProperty("description")]
        public string Description { get; set; }

        [Newtonsoft.Json.JsonProperty("externalDocs")]
        public ExternalDocs ExternalDocs { get; set; }

        [Newtonsoft.Json.JsonProperty("name")]
        public string Name { get; set; }
    }

    public class Welcome3
    {
        /// <summary>
        /// Throws a JsonReaderException on malformed JSON, and the JSON text null yields null.
        /// </summary>
        public static Welcome3 FromJson(string json) => Newtonsoft.Json.JsonConvert.DeserializeObject<Welcome3>(json, Converter.Settings);
    }

    public static class Serialize
    {
        /// <summary>
        /// An extension method, so it is called as value.ToJson(). It uses the same settings as
        /// FromJson, so its output parses back under identical rules.
        /// </summary>
        public static string ToJson(this Welcome3 self) => Newtonsoft.Json.JsonConvert.SerializeObject(self, Converter.Settings);
    }

    internal static class Converter
    {
        /// <summary>
        /// MetadataPropertyHandling.Ignore treats keys such as "$ref" and "$id" as ordinary
        /// properties rather than Json.NET reference metadata, which matters because OpenAPI
        /// documents use "$ref". DateParseHandling.None keeps date-like strings as strings, so text
        /// in Description or Version never becomes a DateTime. The IsoDateTimeConverter applies
        /// only to DateTime-typed members, and with AssumeUniversal it reads values that lack an
        /// offset as UTC.
        /// </summary>
        public static readonly Newtonsoft.Json.JsonSerializerSettings Settings = new Newtonsoft.Json.JsonSerializerSettings
        {
            MetadataPropertyHandling = Newtonsoft.Json.MetadataPropertyHandling.Ignore,
            DateParseHandling = Newtonsoft.Json.DateParseHandling.None,
            Converters = {
                new Newtonsoft.Json.Converters.IsoDateTimeConverter { DateTimeStyles = System.Globalization.DateTimeStyles.AssumeUniversal }
            },
        };
    }
}
