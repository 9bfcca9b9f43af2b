using System;
using System.Runtime.Serialization;
using Brametix.Global.Utilities.Logging;

namespace Brametix.Global.Models.Domain.Exceptions
{
    /// <summary>
    /// General Brametix Exception class.
    /// </summary>
    [Serializable]
    public class BrametixException : Exception
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message"></param>
        public BrametixException(string message) : this(message, null, null) { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message"></param>
        /// <param name="logger"></param>
        public BrametixException(string message, ILogger logger) : this(message, null, logger) { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message"></param>
        /// <param name="innerException"></param>
        public BrametixException(string message, Exception innerException) : this(message, innerException, null) { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message"></param>
        /// <param name="innerException"></param>
        /// <param name="logger"></param>
        public BrametixException(string message, Exception innerException, ILogger logger)
            : base(message, innerException)
        {
            // Logging happens during construction, before any throw, so an instance is logged even
            // if never thrown. The logger receives this exception while its stack trace is still
            // empty.
            if(logger != null)
                logger.Write(LogLevel.Exception, message, this);
        }

        /// <summary>
        /// Constructor that takes SerializationInfo and StreamingContext arguments. Required for the serialiazation to work
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected BrametixException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
