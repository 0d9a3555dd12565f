using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Typ identyfikatora nabywcy
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum BuyerIdentifierType
    {
        /// <summary>
        /// None is the zero value, so an unset field serializes as None.
        /// </summary>
        None,
        Other,
        Nip,
        VatUe
    }
}
