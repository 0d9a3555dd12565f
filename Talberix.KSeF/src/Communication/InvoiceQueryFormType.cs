using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Rodzaj formularza w wyszukiwaniu faktur
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum InvoiceQueryFormType
    {
        FA,
        PEF,
        RR
    }
}
