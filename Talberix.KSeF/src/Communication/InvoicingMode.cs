using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Tryb wystawienia faktury
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum InvoicingMode
    {
        /// <summary>
        /// Online is the zero value, so an unset mode serializes as Online.
        /// </summary>
        Online,
        Offline
    }
}
