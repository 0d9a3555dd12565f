/*
 * Holds an external documentation link whose URL Newtonsoft.Json parses into a Uri.
 */
using System;
using Newtonsoft.Json;

namespace Talberix.KSeF.Communication.Common
{
    public class ExternalDocs
    {
        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("url")]
        public Uri Url { get; set; }
    }
}
