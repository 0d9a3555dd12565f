/*
 * Holds one tag entry of the document: its name, description and an optional external
 * documentation link.
 */
using Newtonsoft.Json;

namespace Talberix.KSeF.Communication.Common
{
    public class Tag
    {
        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("externalDocs")]
        public ExternalDocs ExternalDocs { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }
    }
}
