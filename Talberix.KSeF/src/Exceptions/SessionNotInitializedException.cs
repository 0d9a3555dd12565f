/*
 * Exception whose message defaults to a Polish notice that the KSeF session was not correctly
 * configured.
 */
using System;

namespace Talberix.KSeF.Exceptions
{
    public class SessionNotInitializedException : Exception
    {
        public SessionNotInitializedException(string message = "Sesja z KSeF nie została poprawnie skonfigurowana") : base(message)
        {
        }
    }
}
