/*
 * Holds one server entry: description, base URL as a Uri, and its variables.
 */
using System;
using Newtonsoft.Json;

namespace Talberix.KSeF.Communication.Common
{
    public class Server
    {
        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("url")]
        public Uri Url { get; set; }

        [JsonProperty("variables")]
        public Variables Variables { get; set; }
    }
    /// <summary>
    /// Declares no members, so any variables in the input are skipped on read and written as an
    /// empty object.
    /// </summary>
    public class Variables
    {
    }
}
