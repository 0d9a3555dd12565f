/*
 * Models the paths section of the API document: three endpoints, each keyed by its literal path
 * template and holding a single operation. Each operation carries a description, operation id,
 * summary, tags and a responses map; the status and UPO operations also list path parameters,
 * while the invoice operation has a request body. Response content is modelled per media type,
 * with separate classes per endpoint because the media types differ: JSON and octet-stream for the
 * invoice, JSON and a v3 JSON type for status, JSON and a v3 octet-stream for UPO.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Talberix.KSeF.Communication.Common
{
    public class Paths
    {
        /// <summary>
        /// The whole path, braces included, is the JSON key; the placeholders are matched as
        /// literal text, not filled in.
        /// </summary>
        [JsonProperty("/common/Invoice/KSeF")]
        public CommonInvoiceKSeF CommonInvoiceKSeF { get; set; }

        [JsonProperty("/common/Status/{ReferenceNumber}")]
        public CommonStatusReferenceNumber CommonStatusReferenceNumber { get; set; }

        [JsonProperty("/common/Upo/{ReferenceNumber}/{UpoReferenceNumber}")]
        public CommonUpoReferenceNumberUpoReferenceNumber CommonUpoReferenceNumberUpoReferenceNumber { get; set; }
    }
    public class CommonInvoiceKSeF
    {
        [JsonProperty("post")]
        public Post Post { get; set; }
    }
    public class Post
    {
        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("operationId")]
        public string OperationId { get; set; }

        [JsonProperty("requestBody")]
        public RequestBody RequestBody { get; set; }

        /// <summary>
        /// Keyed by each response's JSON key, such as a status code like "200", with content
        /// described per media type.
        /// </summary>
        [JsonProperty("responses")]
        public Dictionary<string, PostResponse> Responses { get; set; }

        [JsonProperty("summary")]
        public string Summary { get; set; }

        [JsonProperty("tags")]
        public string[] Tags { get; set; }
    }
    public class RequestBody
    {
        [JsonProperty("content")]
        public RequestBodyContent Content { get; set; }

        /// <summary>
        /// Here "required" is a boolean rather than a list of names, so it maps to bool; an absent
        /// key reads as false.
        /// </summary>
        [JsonProperty("required")]
        public bool RequestBodyRequired { get; set; }
    }
    public class RequestBodyContent
    {
        [JsonProperty("application/json")]
        public ApplicationJson ApplicationJson { get; set; }
    }
    public class ApplicationJson
    {
        [JsonProperty("schema")]
        public AllOf Schema { get; set; }
    }
    public class PostResponse
    {
        [JsonProperty("content")]
        public PurpleContent Content { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }
    }
    public class PurpleContent
    {
        /// <summary>
        /// Both media types ignore nulls, so only those present in the document are written back.
        /// </summary>
        [JsonProperty("application/octet-stream", NullValueHandling = NullValueHandling.Ignore)]
        public ApplicationOctetStream ApplicationOctetStream { get; set; }

        [JsonProperty("application/json", NullValueHandling = NullValueHandling.Ignore)]
        public PurpleApplicationJson ApplicationJson { get; set; }
    }
    public class PurpleApplicationJson
    {
        [JsonProperty("schema", NullValueHandling = NullValueHandling.Ignore)]
        public AllOf Schema { get; set; }
    }
    public class ApplicationOctetStream
    {
        [JsonProperty("schema")]
        public TypeClass Schema { get; set; }
    }
    public class CommonStatusReferenceNumber
    {
        [JsonProperty("get")]
        public CommonStatusReferenceNumberGet Get { get; set; }
    }
    public class CommonStatusReferenceNumberGet
    {
        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("operationId")]
        public string OperationId { get; set; }

        [JsonProperty("parameters")]
        public Parameter[] Parameters { get; set; }

        [JsonProperty("responses")]
        public Dictionary<string, PurpleResponse> Responses { get; set; }

        [JsonProperty("summary")]
        public string Summary { get; set; }

        [JsonProperty("tags")]
        public string[] Tags { get; set; }
    }
    /// <summary>
    /// Describes one path parameter: where it is passed, its name and its schema.
    /// </summary>
    public class Parameter
    {
        [JsonProperty("in")]
        public string In { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// A boolean "required" as on RequestBody; an absent key reads as false.
        /// </summary>
        [JsonProperty("required")]
        public bool ParameterRequired { get; set; }

        [JsonProperty("schema")]
        public ReferenceNumber Schema { get; set; }
    }
    public class PurpleResponse
    {
        [JsonProperty("content")]
        public FluffyContent Content { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }
    }
    public class FluffyContent
    {
        /// <summary>
        /// Unlike the v3 entry, the plain JSON entry does not ignore nulls, so it is written as
        /// null when absent.
        /// </summary>
        [JsonProperty("application/json")]
        public ApplicationJson ApplicationJson { get; set; }

        [JsonProperty("application/vnd.v3+json", NullValueHandling = NullValueHandling.Ignore)]
        public ApplicationJson ApplicationVndV3Json { get; set; }
    }
    public class CommonUpoReferenceNumberUpoReferenceNumber
    {
        [JsonProperty("get")]
        public CommonUpoReferenceNumberUpoReferenceNumberGet Get { get; set; }
    }
    public class CommonUpoReferenceNumberUpoReferenceNumberGet
    {
        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("operationId")]
        public string OperationId { get; set; }

        [JsonProperty("parameters")]
        public Parameter[] Parameters { get; set; }

        /// <summary>
        /// Same response-map shape as the other operations, with content that can be the v3
        /// octet-stream or JSON.
        /// </summary>
        [JsonProperty("responses")]
        public Dictionary<string, FluffyResponse> Responses { get; set; }

        [JsonProperty("summary")]
        public string Summary { get; set; }

        [JsonProperty("tags")]
        public string[] Tags { get; set; }
    }
    public class FluffyResponse
    {
        [JsonProperty("content")]
        public TentacledContent Content { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }
    }
    public class TentacledContent
    {
        /// <summary>
        /// Octet-stream appears here only under the v3 media type; both entries are dropped from
        /// output when null.
        /// </summary>
        [JsonProperty("application/vnd.v3+octet-stream", NullValueHandling = NullValueHandling.Ignore)]
        public ApplicationOctetStream ApplicationVndV3OctetStream { get; set; }

        [JsonProperty("application/json", NullValueHandling = NullValueHandling.Ignore)]
        public PurpleApplicationJson ApplicationJson { get; set; }
    }
}
