/*
 * Session kind, written to and read from JSON as the name "Online" or "Batch" rather than a
 * number.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Typ sesji
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum SessionType
    {
        Online,
        Batch
    }
}
