/*
 * Deserialization targets for an OpenAPI document. Newtonsoft JsonProperty attributes map the
 * document's keys onto PascalCase properties. Data runs from JsonBatch through Components into
 * Schemas, which has one property for each named schema. Each schema class mirrors a JSON Schema
 * object with a type, its properties and a required array. Property descriptors are typed by shape
 * rather than by meaning, so one class, such as ExceptionDescription (a string with length
 * bounds), serves every field of that shape. Numeric keywords are non-nullable longs, so a keyword
 * missing from the document reads back as 0.
 */
using Newtonsoft.Json;

namespace Talberix.KSeF.Communication.Batch.OpenApi
{
    using System;
    using System.Collections.Generic;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// Models an OpenAPI document that describes the batch API, not a request or response of that
    /// API. Several class names repeat types in Talberix.KSeF.Communication.Batch; the separate
    /// namespace keeps them apart.
    /// </summary>
    public class JsonBatch
    {
        /// <summary>
        /// Holds the document's "openapi" field, the version string of the OpenAPI specification
        /// the document follows.
        /// </summary>
        [JsonProperty("openapi")]
        public string Openapi { get; set; }

        [JsonProperty("info")]
        public Info Info { get; set; }

        [JsonProperty("externalDocs")]
        public ExternalDocs ExternalDocs { get; set; }

        [JsonProperty("servers")]
        public Server[] Servers { get; set; }

        [JsonProperty("tags")]
        public Tag[] Tags { get; set; }

        [JsonProperty("paths")]
        public Paths Paths { get; set; }

        [JsonProperty("components")]
        public Components Components { get; set; }
    }

    /// <summary>
    /// Only the schemas key of components is mapped; with default Newtonsoft settings, other
    /// component kinds such as responses are skipped when reading.
    /// </summary>
    public class Components
    {
        [JsonProperty("schemas")]
        public Schemas Schemas { get; set; }
    }

    /// <summary>
    /// Each property is bound to one exact schema name, so a schema that is absent or renamed in
    /// the document leaves its property null.
    /// </summary>
    public class Schemas
    {
        [JsonProperty("ExceptionDetailType")]
        public ExceptionDetailType ExceptionDetailType { get; set; }

        [JsonProperty("ExceptionResponse")]
        public ExceptionResponse ExceptionResponse { get; set; }

        [JsonProperty("ExceptionType")]
        public ExceptionType ExceptionType { get; set; }

        [JsonProperty("FinishRequest")]
        public FinishRequest FinishRequest { get; set; }

        [JsonProperty("FinishResponse")]
        public Response FinishResponse { get; set; }

        [JsonProperty("HeaderEntryType")]
        public HeaderEntryType HeaderEntryType { get; set; }

        [JsonProperty("InitResponse")]
        public InitResponse InitResponse { get; set; }

        [JsonProperty("PackagePartSignatureInitResponseType")]
        public PackagePartSignatureInitResponseType PackagePartSignatureInitResponseType { get; set; }

        [JsonProperty("PackageSignatureInitResponseType")]
        public PackageSignatureInitResponseType PackageSignatureInitResponseType { get; set; }

        [JsonProperty("UploadResponse")]
        public Response UploadResponse { get; set; }
    }


    /// <summary>
    /// Object schema for one exception detail: descriptors for its code and description, plus the
    /// names listed under required.
    /// </summary>
    public class ExceptionDetailType
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("properties")]
        public ExceptionDetailTypeProperties Properties { get; set; }

        [JsonProperty("required")]
        public string[] ExceptionDetailTypeRequired { get; set; }
    }

    public class ExceptionDetailTypeProperties
    {
        [JsonProperty("exceptionCode")]
        public ExceptionCode ExceptionCode { get; set; }

        [JsonProperty("exceptionDescription")]
        public ExceptionDescription ExceptionDescription { get; set; }
    }

    /// <summary>
    /// Integer descriptor with a format and a minimum, also used for a package part's
    /// ordinalNumber. A missing minimum reads as 0 and cannot be told apart from an explicit 0.
    /// </summary>
    public class ExceptionCode
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("format")]
        public string Format { get; set; }

        [JsonProperty("minimum")]
        public long Minimum { get; set; }
    }

    /// <summary>
    /// String descriptor with length bounds and an optional pattern. It is reused for serviceCode,
    /// serviceCtx, serviceName, the header key and value, and url.
    /// </summary>
    public class ExceptionDescription
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("maxLength")]
        public long MaxLength { get; set; }

        [JsonProperty("minLength")]
        public long MinLength { get; set; }

        /// <summary>
        /// When the pattern is null, its key is left out on writing instead of being written as
        /// null.
        /// </summary>
        [JsonProperty("pattern", NullValueHandling = NullValueHandling.Ignore)]
        public string Pattern { get; set; }
    }

    /// <summary>
    /// Object schema whose single exception property is a $ref to another schema.
    /// </summary>
    public class ExceptionResponse
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("properties")]
        public ExceptionResponseProperties Properties { get; set; }

        [JsonProperty("required")]
        public string[] ExceptionResponseRequired { get; set; }
    }

    public class ExceptionResponseProperties
    {
        [JsonProperty("exception")]
        public ExceptionClass Exception { get; set; }
    }

    /// <summary>
    /// Holds only the $ref pointer string; it is used wherever one schema points at another, such
    /// as array items and packageSignature.
    /// </summary>
    public class ExceptionClass
    {
        [JsonProperty("$ref")]
        public string Ref { get; set; }
    }

    /// <summary>
    /// Object schema for the exception body: a detail list, a reference number, three service
    /// strings and a timestamp.
    /// </summary>
    public class ExceptionType
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("properties")]
        public ExceptionTypeProperties Properties { get; set; }

        [JsonProperty("required")]
        public string[] ExceptionTypeRequired { get; set; }
    }

    public class ExceptionTypeProperties
    {
        [JsonProperty("exceptionDetailList")]
        public List ExceptionDetailList { get; set; }

        [JsonProperty("referenceNumber")]
        public ReferenceNumber ReferenceNumber { get; set; }

        [JsonProperty("serviceCode")]
        public ExceptionDescription ServiceCode { get; set; }

        [JsonProperty("serviceCtx")]
        public ExceptionDescription ServiceCtx { get; set; }

        [JsonProperty("serviceName")]
        public ExceptionDescription ServiceName { get; set; }

        [JsonProperty("timestamp")]
        public Timestamp Timestamp { get; set; }
    }

    /// <summary>
    /// Array descriptor used for exceptionDetailList and headerEntryList; its items entry is a
    /// $ref. uniqueItems is nullable, so when missing it stays null and is not written back, while
    /// a missing maxItems or minItems reads as 0.
    /// </summary>
    public class List
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("items")]
        public ExceptionClass Items { get; set; }

        [JsonProperty("maxItems")]
        public long MaxItems { get; set; }

        [JsonProperty("minItems")]
        public long MinItems { get; set; }

        [JsonProperty("uniqueItems", NullValueHandling = NullValueHandling.Ignore)]
        public bool? UniqueItems { get; set; }
    }

    /// <summary>
    /// String descriptor with a pattern, also reused for partFileName.
    /// </summary>
    public class ReferenceNumber
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("pattern")]
        public string Pattern { get; set; }
    }

    /// <summary>
    /// String descriptor with a format keyword.
    /// </summary>
    public class Timestamp
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("format")]
        public string Format { get; set; }
    }

    /// <summary>
    /// Object schema whose only property is referenceNumber.
    /// </summary>
    public class FinishRequest
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("properties")]
        public FinishRequestProperties Properties { get; set; }

        [JsonProperty("required")]
        public string[] FinishRequestRequired { get; set; }
    }

    public class FinishRequestProperties
    {
        [JsonProperty("referenceNumber")]
        public ReferenceNumber ReferenceNumber { get; set; }
    }

    /// <summary>
    /// Shared by the FinishResponse and UploadResponse schemas, so both read a reference number and
    /// a timestamp.
    /// </summary>
    public class Response
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("properties")]
        public FinishResponseProperties Properties { get; set; }

        [JsonProperty("required")]
        public string[] ResponseRequired { get; set; }
    }

    public class FinishResponseProperties
    {
        [JsonProperty("referenceNumber")]
        public ReferenceNumber ReferenceNumber { get; set; }

        [JsonProperty("timestamp")]
        public Timestamp Timestamp { get; set; }
    }

    /// <summary>
    /// Describes the shape of a header pair, not its values; both key and value are string
    /// descriptors.
    /// </summary>
    public class HeaderEntryType
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("properties")]
        public HeaderEntryTypeProperties Properties { get; set; }

        [JsonProperty("required")]
        public string[] HeaderEntryTypeRequired { get; set; }
    }

    public class HeaderEntryTypeProperties
    {
        [JsonProperty("key")]
        public ExceptionDescription Key { get; set; }

        [JsonProperty("value")]
        public ExceptionDescription Value { get; set; }
    }

    /// <summary>
    /// Schema for the session init reply: packageSignature is a $ref, and the other two properties
    /// are reference number and timestamp descriptors.
    /// </summary>
    public class InitResponse
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("properties")]
        public InitResponseProperties Properties { get; set; }

        [JsonProperty("required")]
        public string[] InitResponseRequired { get; set; }
    }

    public class InitResponseProperties
    {
        [JsonProperty("packageSignature")]
        public ExceptionClass PackageSignature { get; set; }

        [JsonProperty("referenceNumber")]
        public ReferenceNumber ReferenceNumber { get; set; }

        [JsonProperty("timestamp")]
        public Timestamp Timestamp { get; set; }
    }

    public class PackagePartSignatureInitResponseType
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("properties")]
        public PackagePartSignatureInitResponseTypeProperties Properties { get; set; }

        [JsonProperty("required")]
        public string[] PackagePartSignatureInitResponseTypeRequired { get; set; }
    }

    /// <summary>
    /// Descriptors follow the shape of each field: the ordinal number as an integer, the file name
    /// as a patterned string, url as a bounded string and the header list as an array.
    /// </summary>
    public class PackagePartSignatureInitResponseTypeProperties
    {
        [JsonProperty("headerEntryList")]
        public List HeaderEntryList { get; set; }

        [JsonProperty("method")]
        public Method Method { get; set; }

        [JsonProperty("ordinalNumber")]
        public ExceptionCode OrdinalNumber { get; set; }

        [JsonProperty("partFileName")]
        public ReferenceNumber PartFileName { get; set; }

        [JsonProperty("url")]
        public ExceptionDescription Url { get; set; }
    }

    /// <summary>
    /// Method descriptor: a type plus the enum array of permitted values.
    /// </summary>
    public class Method
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("enum")]
        public string[] Enum { get; set; }
    }
}
