using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Rodzaj faktury
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum InvoiceType
    {
        /// <summary>
        /// Serialized by name, so these abbreviations are the wire values and must not be renamed.
        /// </summary>
        Vat,
        Zal,
        Kor,
        Roz,
        Upr,
        KorZal,
        KorRoz,
        VatPef,
        VatPefSp,
        KorPef,
        VatRr,
        KorVatRr
    }
}
