/*
 * Trace listener that discards every message: both Trace overloads have empty bodies, so it can
 * fill any ITraceListener slot without producing output.
 */
using Talberix.KSeF.Interfaces;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Domyślny odbiorca komunikatów, który je pomija
    /// </summary>
    public class TraceListenerVoid : ITraceListener
    {
        /// <summary>
        /// Stored on set, but nothing in this class reads it.
        /// </summary>
        public VerboseMode VerboseMode { get; set; }

        public void Trace(string message)
        {
        }

        public void Trace(string message, OutputCategory category, bool firstInGroup = false, string filename = null, string apiResponse = null, object objectRelated = null)
        {
        }
    }
}
