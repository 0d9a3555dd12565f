/*
 * Holds the challenge string and raw timestamp from an authentication challenge reply, plus any
 * exception.
 */
using System;

namespace Talberix.KSeF.Communication
{
    public class AuthenticationChallengeResponse
    {
        public String timestamp { get; set; }
        public string challenge { get; set; }
        public DateTime TimestampDateTime
        {
            get
            {
                // A null or unparseable timestamp gives DateTime.MinValue instead of throwing.
                if (DateTime.TryParse(this.timestamp, out var dt)) { return dt; }
                return DateTime.MinValue;
            }
        }
        public ResponseException exception { get; set; }
    }
}
