namespace Brametix.Welvator.Models.Domain.Errors
{
    using System;

    /// <summary>
    /// Error response corresponding to the error sent back to the WebApp
    ///
    /// This response is used to capture any error, and then parsed by the client side
    /// to display the appropriate error message to the user
    /// </summary>
    public class ErrorResponse
    {
        #region Properties

        /// <summary>
        /// Gets or sets the error code.
        /// </summary>
        /// <value>
        /// The error code.
        /// </value>
        public string Code
        {
            // All members are plain auto-properties with no DataMember attributes. No value is
            // checked or filled in here.
            get; set;
        }

        /// <summary>
        /// Gets or sets the localized message of the error.
        /// </summary>
        /// <value>
        /// The localized message.
        /// </value>
        public string LocalizedMessage
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the mesage of the error.
        /// </summary>
        /// <value>
        /// The message.
        /// </value>
        public string Message
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the source of the error
        /// </summary>
        /// <value>
        /// The source.
        /// </value>
        public string Source
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the stack trace
        /// </summary>
        /// <value>
        /// The stack trace.
        /// </value>
        public string StackTrace
        {
            // StackTrace and Source are sent back to the WebApp together with the message.
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether contains user message.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [contains user message]; otherwise, <c>false</c>.
        /// </value>
        public bool ContainsUserMessage
        {
            // The client uses this flag to decide whether LocalizedMessage or Message can be shown
            // to the user.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance has error.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance has error; otherwise, <c>false</c>.
        /// </value>
        public bool HasError
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        public string Type
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the request path.
        /// </summary>
        /// <value>
        /// The request path.
        /// </value>
        public string RequestPath
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the error time stamp
        /// </summary>
        /// <value>
        /// The error time stamp.
        /// </value>
        public string ErrorTimeStamp
        {
            // The time stamp is kept as a string, so its format is set by whatever code fills it.
            get; set;
        }

        #endregion
    }
}
