/*
 * Wraps an exception thrown by a custom event's handler and records which event failed. The
 * message names the event and then gives the inner exception on a new line.
 */
using System;
using System.Runtime.Serialization;

using Brametix.Welvator.Models.Domain.Enums.CustomEventing;

namespace Brametix.Welvator.Models.Domain.Exceptions.CustomEventing
{
    [Serializable]
    internal class CustomEventException : Exception
    {
        private CustomEventName _eventName;

        public CustomEventName EventName
        {
            get { return _eventName; }
        }

        /// <summary>
        /// The inner exception is formatted through ToString, so the message includes its type,
        /// message and stack trace.
        /// </summary>
        public CustomEventException(CustomEventName eventName, Exception innerException)
            : base(String.Format("An exception occurred in the event handler for the \"{0}\" custom event:{1}{2}", eventName, Environment.NewLine, innerException), innerException)
        {
            _eventName = eventName;
        }

        protected CustomEventException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
