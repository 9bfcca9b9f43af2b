#pragma warning disable 618
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Brametix.Global.Utilities.Exceptions
{
    /// <summary>
    /// Service fault error.
    /// </summary>
    [DataContract(Namespace = "http://brametix.com/ssc/services/1"), Obsolete("This is used in WCF webservice for the Welvator’s MS Project Addin.  We are moving away from WCF")]
    public class ServiceFaultError : ExceptionDetail
    {
        /// <summary>
        /// Constructor used when the WS is controlled the message string.
        /// </summary>
        public ServiceFaultError(LocalizableException exception)
            : base(exception)
        {
            // Values are copied once here, so later changes to the exception are not reflected in
            // the fault.
            _errorCode = exception.Error;
            _message = exception.Message;
            _messageArgs = exception.Arguments;
        }

        /// <summary>
        /// Error code to be translated on the client side.
        /// </summary>
        [DataMember]
        public ushort ErrorCode
        {
            get { return _errorCode; }
            set { _errorCode = value; }
        }

        /// <summary>
        /// Message String.
        /// </summary>
        [DataMember]
        public string Message
        {
            // Arguments read from the exception are never null, so Format still runs when there
            // are no arguments. Literal braces in the message must therefore be doubled, or the
            // getter throws FormatException.
            get { return (_messageArgs == null ? _message : string.Format(_message, _messageArgs)); }
            set { _message = value; }
        }

        /// <summary>
        /// Arguments substituted in the message.
        /// </summary>
        [DataMember]
        public object[] MessageArgs
        {
            get { return _messageArgs; }
            set { _messageArgs = value; }
        }

        /// <summary>
        /// Error code to be translated on the client side.
        /// </summary>
        private ushort _errorCode;

        /// <summary>
        /// Message is entirely controlled by the server.
        /// </summary>
        private string _message;

        /// <summary>
        /// Arguments substituted in the message.
        /// </summary>
        private object[] _messageArgs;
    }
}
#pragma warning restore 618
