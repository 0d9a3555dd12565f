/*
 * Holds the document's info block: title, description, version string and a contact whose URL is
 * parsed into a Uri.
 */
using System;
using Newtonsoft.Json;

namespace Talberix.KSeF.Communication.Common
{
    public class Info
    {
        [JsonProperty("contact")]
        public Contact Contact { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("version")]
        public string Version { get; set; }
    }
    /// <summary>
    /// Contact entry of the info block: name, email and a URL read as a Uri.
    /// </summary>
    public class Contact
    {
        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("url")]
        public Uri Url { get; set; }
    }
}
