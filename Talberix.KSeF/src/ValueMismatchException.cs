using System;

namespace Talberix.KSeF
{
    /// <summary>
    /// Exception thrown when we found that value doesn't match required pattern
    /// </summary>
    public class ValueMismatchException : System.Exception
    {
        /// <summary>
        /// Thrown when a value does not match its required pattern; carries a message and optional
        /// cause.
        /// </summary>
        public ValueMismatchException() : base() { }
        public ValueMismatchException(string message) : base(message) { }
        public ValueMismatchException(string message, System.Exception innerException) : base(message, innerException) { }
    }
}
