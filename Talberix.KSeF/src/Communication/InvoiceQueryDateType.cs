using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Rodzaj daty w zakresie wyszukiwania faktur
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum InvoiceQueryDateType
    {
        Issue,
        Invoicing,
        PermanentStorage
    }
}
