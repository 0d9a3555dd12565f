/*
 * Plain classes that Newtonsoft.Json maps to and from the shape of an OpenAPI description. The
 * root holds the version, info, servers, tags, paths and components, and under components sits a
 * fixed set of named schemas. Each property carries a JsonProperty name, so a C# name can differ
 * from its JSON key, as with V3StatusResponse bound to "V3_StatusResponse". Schemas combine
 * through allOf arrays, which hold $ref strings or inline objects, and through a discriminator
 * mapping. The classes keep these references as text and do not resolve them.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Talberix.KSeF.Communication.Common
{
    /// <summary>
    /// Root object. Deserializing a whole description fills only the keys named here, and with
    /// Newtonsoft's default settings any other top-level key is skipped without raising an error.
    /// </summary>
    public class JsonCommon
    {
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

    public class Components
    {
        [JsonProperty("schemas")]
        public Schemas Schemas { get; set; }
    }

    /// <summary>
    /// Each schema is a separately typed property keyed by its exact schema name, so a schema under
    /// any other name in the JSON is not captured until a matching property is added here.
    /// </summary>
    public class Schemas
    {
        [JsonProperty("AnonymousSubjectIdentifierToCompanyType")]
        public AnonymousSubjectIdentifierToCompanyType AnonymousSubjectIdentifierToCompanyType { get; set; }

        /// <summary>
        /// NoneType serves two schema entries, here and at SubjectNoneType, because each has only a
        /// type and an allOf list of references.
        /// </summary>
        [JsonProperty("AnonymousSubjectIdentifierToNoneType")]
        public NoneType AnonymousSubjectIdentifierToNoneType { get; set; }

        [JsonProperty("AnonymousSubjectIdentifierToOtherTaxType")]
        public AnonymousSubjectIdentifierToOtherTaxType AnonymousSubjectIdentifierToOtherTaxType { get; set; }

        [JsonProperty("AnonymousSubjectIdentifierToType")]
        public AnonymousSubjectIdentifierToType AnonymousSubjectIdentifierToType { get; set; }

        [JsonProperty("AnonymousSubjectToType")]
        public AnonymousSubjectToType AnonymousSubjectToType { get; set; }

        [JsonProperty("ExceptionDetailType")]
        public ExceptionDetailType ExceptionDetailType { get; set; }

        [JsonProperty("ExceptionResponse")]
        public ExceptionResponse ExceptionResponse { get; set; }

        [JsonProperty("ExceptionType")]
        public ExceptionType ExceptionType { get; set; }

        [JsonProperty("InvoiceQueryDetailsType")]
        public InvoiceQueryDetailsType InvoiceQueryDetailsType { get; set; }

        [JsonProperty("InvoiceRequestKSeF")]
        public InvoiceRequestKSeF InvoiceRequestKSeF { get; set; }

        [JsonProperty("StatusResponse")]
        public StatusResponse StatusResponse { get; set; }

        [JsonProperty("SubjectFullNameType")]
        public SubjectFullNameType SubjectFullNameType { get; set; }

        [JsonProperty("SubjectNameType")]
        public SubjectNameType SubjectNameType { get; set; }

        [JsonProperty("SubjectNoneType")]
        public NoneType SubjectNoneType { get; set; }

        [JsonProperty("SubjectPersonNameType")]
        public SubjectPersonNameType SubjectPersonNameType { get; set; }

        [JsonProperty("V3_StatusResponse")]
        public V3StatusResponse V3StatusResponse { get; set; }
    }

    public class AnonymousSubjectIdentifierToCompanyType
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("allOf")]
        public AnonymousSubjectIdentifierToCompanyTypeAllOf[] AllOf { get; set; }

        /// <summary>
        /// Bound to the JSON "required" array, which lists as plain strings the property names the
        /// schema demands.
        /// </summary>
        [JsonProperty("required")]
        public string[] AnonymousSubjectIdentifierToCompanyTypeRequired { get; set; }
    }
    /// <summary>
    /// An allOf element is either a reference, with $ref set, or an inline object, with type and
    /// properties set. Ignoring nulls keeps the unused half out of serialized output, so writing
    /// back a reference element yields only its $ref key.
    /// </summary>
    public class AnonymousSubjectIdentifierToCompanyTypeAllOf
    {
        [JsonProperty("$ref", NullValueHandling = NullValueHandling.Ignore)]
        public string Ref { get; set; }

        [JsonProperty("type", NullValueHandling = NullValueHandling.Ignore)]
        public string Type { get; set; }

        [JsonProperty("properties", NullValueHandling = NullValueHandling.Ignore)]
        public PurpleProperties Properties { get; set; }
    }
    public class PurpleProperties
    {
        [JsonProperty("identifier")]
        public ReferenceNumber Identifier { get; set; }
    }

    /// <summary>
    /// Used as the shape of the identifier property: a type value and a regular expression pattern
    /// held as text.
    /// </summary>
    public class ReferenceNumber
    {
        [JsonProperty("type")]
        public TypeEnum Type { get; set; }

        [JsonProperty("pattern")]
        public string Pattern { get; set; }
    }
    public class NoneType
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("allOf")]
        public AllOf[] AllOf { get; set; }
    }
    public class AllOf
    {
        [JsonProperty("$ref")]
        public string Ref { get; set; }
    }

    public class AnonymousSubjectIdentifierToOtherTaxType
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("allOf")]
        public AnonymousSubjectIdentifierToOtherTaxTypeAllOf[] AllOf { get; set; }

        [JsonProperty("required")]
        public string[] AnonymousSubjectIdentifierToOtherTaxTypeRequired { get; set; }
    }
    public class AnonymousSubjectIdentifierToOtherTaxTypeAllOf
    {
        [JsonProperty("$ref", NullValueHandling = NullValueHandling.Ignore)]
        public string Ref { get; set; }

        [JsonProperty("type", NullValueHandling = NullValueHandling.Ignore)]
        public string Type { get; set; }

        [JsonProperty("properties", NullValueHandling = NullValueHandling.Ignore)]
        public FluffyProperties Properties { get; set; }
    }
    public class FluffyProperties
    {
        [JsonProperty("identifier")]
        public ExceptionDescription Identifier { get; set; }
    }
    public class ExceptionDescription
    {
        [JsonProperty("type")]
        public TypeEnum Type { get; set; }

        /// <summary>
        /// The length bounds are non-nullable longs, so a schema without maxLength or minLength
        /// reads as 0 and is written back as 0.
        /// </summary>
        [JsonProperty("maxLength")]
        public long MaxLength { get; set; }

        [JsonProperty("minLength")]
        public long MinLength { get; set; }

        /// <summary>
        /// Nullable and Pattern are optional. A missing key leaves them null, and with
        /// NullValueHandling.Ignore they are left out again on serialization.
        /// </summary>
        [JsonProperty("nullable", NullValueHandling = NullValueHandling.Ignore)]
        public bool? Nullable { get; set; }

        [JsonProperty("pattern", NullValueHandling = NullValueHandling.Ignore)]
        public string Pattern { get; set; }
    }

    public class AnonymousSubjectIdentifierToType
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("discriminator")]
        public AnonymousSubjectIdentifierToTypeDiscriminator Discriminator { get; set; }

        [JsonProperty("properties")]
        public AnonymousSubjectIdentifierToTypeProperties Properties { get; set; }

        [JsonProperty("required")]
        public string[] AnonymousSubjectIdentifierToTypeRequired { get; set; }
    }

    /// <summary>
    /// PropertyName names the field whose value picks the concrete schema. Mapping holds the
    /// reference string for each of the values none, onip and other.
    /// </summary>
    public class AnonymousSubjectIdentifierToTypeDiscriminator
    {
        [JsonProperty("mapping")]
        public PurpleMapping Mapping { get; set; }

        [JsonProperty("propertyName")]
        public string PropertyName { get; set; }
    }

    public class PurpleMapping
    {
        [JsonProperty("none")]
        public string None { get; set; }

        [JsonProperty("onip")]
        public string Onip { get; set; }

        [JsonProperty("other")]
        public string Other { get; set; }
    }

    /// <summary>
    /// Only the "type" property of this schema is modelled, and TypeClass keeps just its own type
    /// string.
    /// </summary>
    public class AnonymousSubjectIdentifierToTypeProperties
    {
        [JsonProperty("type")]
        public TypeClass Type { get; set; }
    }

    public class TypeClass
    {
        [JsonProperty("type")]
        public string Type { get; set; }
    }
}
