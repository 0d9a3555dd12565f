using System;

namespace Talberix.KSeF
{
    /// <summary>
    /// Exception thrown when we found that value doesn't match required pattern
    /// </summary>
    public class PropertyValueException : System.Exception
    {
        /// <summary>
        /// Thrown for an invalid property value; carries a message and optional inner exception.
        /// </summary>
        public PropertyValueException() : base() { }
        public PropertyValueException(string message) : base(message) { }
        public PropertyValueException(string message, System.Exception innerException) : base(message, innerException) { }
    }
}
