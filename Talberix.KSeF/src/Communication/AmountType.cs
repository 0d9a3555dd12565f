using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Rodzaj kwoty w wyszukiwaniu faktur
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum AmountType
    {
        Brutto,
        Netto,
        Vat
    }
}
