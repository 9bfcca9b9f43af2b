/*
 * Carries a custom event's outcome back to its caller as a message, a cancel flag, and a legacy
 * error code and value. Every property is a DataMember, and the class is COM-visible. Each
 * constructor except the full one chains to the (message, cancelled) constructor, so cancelled
 * always starts false unless passed in.
 */
namespace Brametix.Welvator.Models.Domain.Entities.CustomEventing
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;

    [Serializable]
    [DataContract]
    [ComVisible( true )]
    public class CustomEventResponse
    {
        public const string OffiMessagePrefix = "CancelMessage:"; // What the legacy code expected
        private string _message = string.Empty;
        private bool _cancelled;
        private int _legacyErrorCode;
        /// <summary>
        /// No constructor assigns this, so it stays empty unless the property is set.
        /// </summary>
        private string _legacyValue = string.Empty;
        
        /// <summary>
        /// Passing null here overwrites the string.Empty initializer, so a response built this way
        /// has a null Message rather than an empty one.
        /// </summary>
        public CustomEventResponse() : this( null, false )    {}
        public CustomEventResponse( string message ) : this( message, false ) {}

        [DataMember]
        public string Message
        {
            get {return _message;}
            set {_message = value;}
        }
        
        [DataMember]
        public bool Cancelled
        {
            get {return _cancelled;}
            set {_cancelled = value;}
        }

        [DataMember]
        public int LegacyErrorCode
        {
            get {return _legacyErrorCode;}
            set {_legacyErrorCode = value;}
        }

        [DataMember]
        public string LegacyValue
        {
            get {return _legacyValue;}
            set {_legacyValue = value;}
        }

        public CustomEventResponse( string message, bool cancelled )
        {
            _message = message;
            _cancelled = cancelled;
        }
        /// <summary>
        /// Message ends up null and Cancelled false, and only the legacy code is recorded.
        /// </summary>
        public CustomEventResponse( int legacyErrorCode ) : this( (string)null, false )
        {
            _legacyErrorCode = legacyErrorCode;
        }
    }
}
