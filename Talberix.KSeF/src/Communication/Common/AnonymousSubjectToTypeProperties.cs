/*
 * Holds the two property schemas of the anonymous-subject object, each read from its JSON key into
 * an AllOf value.
 */
using Newtonsoft.Json;

namespace Talberix.KSeF.Communication.Common
{
    public class AnonymousSubjectToTypeProperties
    {
        [JsonProperty("issuedToIdentifier")]
        public AllOf IssuedToIdentifier { get; set; }

        [JsonProperty("issuedToName")]
        public AllOf IssuedToName { get; set; }
    }
}
