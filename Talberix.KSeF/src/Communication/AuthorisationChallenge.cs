/*
 * Request that starts authentication for a context identifier.
 */
using System;

namespace Talberix.KSeF.Communication
{
    [HelpInfo("Inicjalizacja mechanizmu uwierzytelnienia i autoryzacji.")]
    public class AuthorisationChallenge
    {
        public AuthorisationChallenge()
        {
            // Stamped once, at construction, from the local clock.
            timestamp = System.DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ssZ");
        }
        /// <summary>
        /// Kept out of the JSON, so the serialized request carries only contextIdentifier.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string timestamp { get; set; }
        public ContextIdentifier contextIdentifier { get; set; }
    }
}
