/*
 * Holds the single exception property schema of an exception response.
 */
using Newtonsoft.Json;

namespace Talberix.KSeF.Communication.Common
{
    public class ExceptionResponseProperties
    {
        [JsonProperty("exception")]
        public AllOf Exception { get; set; }
    }
}
