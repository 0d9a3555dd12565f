/*
 * Contract for receiving the library's trace messages.
 */
using Talberix.KSeF.Communication;

namespace Talberix.KSeF.Interfaces
{
    /// <summary>
    /// Odbiorca komunikatów śledzenia pracy biblioteki
    /// </summary>
    public interface ITraceListener
    {
        VerboseMode VerboseMode { get; set; }

        void Trace(string message);

        /// <summary>
        /// Callers may pass only the message and category, because the other arguments default to
        /// false or null.
        /// </summary>
        void Trace(string message, OutputCategory category, bool firstInGroup = false, string filename = null, string apiResponse = null, object objectRelated = null);
    }
}
