using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Stan uprawnienia
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum PermissionState
    {
        /// <summary>
        /// Active is the zero value, so an unset state serializes as Active.
        /// </summary>
        Active,
        Inactive
    }
}
