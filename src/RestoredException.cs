using System;

namespace VelriVia
{
    /// <summary>
    /// Exception fro when Ixterel Client Application is restored back to it's original version
    /// </summary>
    class RestoredException : Exception
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public RestoredException() { }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message">The message to be displayed</param>
        public RestoredException(string message) : base(message) { }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message">The message to be displayed</param>
        /// <param name="innerException">The inner exception</param>
        public RestoredException(string message, Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="info">Serialization Info</param>
        /// <param name="context">Streaming Context</param>
        protected RestoredException(System.Runtime.Serialization.SerializationInfo info,
        System.Runtime.Serialization.StreamingContext context) : base(info, context) { }  
    }
}
