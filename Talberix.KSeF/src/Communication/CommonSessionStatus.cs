using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Status sesji w zapytaniu o listę sesji
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum CommonSessionStatus
    {
        InProgress,
        Succeeded,
        Failed,
        Cancelled
    }
}
