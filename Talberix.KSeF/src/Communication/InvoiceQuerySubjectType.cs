using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Rola podmiotu w wyszukiwaniu faktur (Subject1 - sprzedawca, Subject2 - nabywca)
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum InvoiceQuerySubjectType
    {
        Subject1,
        Subject2,
        Subject3,
        SubjectAuthorized
    }
}
