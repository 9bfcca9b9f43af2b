#pragma warning disable 618
using System;
using System.Reflection;
using System.Runtime.Serialization;
using Brametix.Global.Utilities.Globalization;

namespace Brametix.Global.Utilities.Exceptions
{
    /// <summary>
    /// Exception that is localizeable.
    /// </summary>
    [Serializable, Obsolete("use Brametix.Welvator.Models.Domain.Exceptions.LocalizedException")]
    public sealed class LocalizableException : Exception
    {
        /// <summary>
        /// Constructor for Unknown exceptions None.
        /// </summary>
        /// <param name="message">Formatted(*.{#}) context message string for exception.</param>
        /// <param name="arguments">Optional substitution string for formatted context message.</param>
        [Obsolete("use Brametix.Welvator.Models.Domain.Exceptions.LocalizedException")]
        public LocalizableException(string message, params object[] arguments)
            : this(Unknown, message, null, arguments)
        {
        }

        /// <summary>
        /// Constructor for typical exceptions with no message arguments.
        /// </summary>
        /// <param name="error">The error code for the exception.</param>
        /// <param name="arguments">Optional list of substitution strings for formatted context message.</param>
        [Obsolete("use Brametix.Welvator.Models.Domain.Exceptions.LocalizedException")]
        public LocalizableException(ushort error, params object[] arguments)
            : this(error, String.Empty, null, arguments)
        {
        }

        /// <summary>
        /// Constructor for typical exceptions with message arguments in an object array.
        /// </summary>
        /// <param name="error">The error code for the exception.</param>
        /// <param name="message">Formatted(*.{#}) context message string for exception.</param>
        /// <param name="arguments">Optional list of substitution strings for formatted context message.</param>
        [Obsolete("use Brametix.Welvator.Models.Domain.Exceptions.LocalizedException")]
        public LocalizableException(ushort error, string message, params object[] arguments)
            : this(error, message, null, arguments)
        {
        }

        /// <summary>
        /// Constructor for Unknown exceptions. None.
        /// </summary>
        /// <param name="message">Formatted(*.{#}) context message string for exception.</param>
        /// <param name="arguments">Optional substitution string for formatted context message.</param>
        [Obsolete("use Brametix.Welvator.Models.Domain.Exceptions.LocalizedException")]
        public LocalizableException(string message, Exception inner, params object[] arguments)
            : this(Unknown, message, inner, arguments)
        {
        }

        /// <summary>
        /// Constructor for typical exceptions with no message arguments.
        /// </summary>
        /// <param name="error">The error code for the exception.</param>
        /// <param name="inner">Inner exception.</param>
        /// <param name="arguments">Optional list of substitution strings for formatted context message.</param>
        [Obsolete("use Brametix.Welvator.Models.Domain.Exceptions.LocalizedException")]
        public LocalizableException(ushort error, Exception inner, params object[] arguments)
            : this(error, String.Empty, inner, arguments)
        {
        }

        /// <summary>
        /// Constructor for typical exceptions with message arguments in an object array.
        /// </summary>
        /// <param name="error">The error code for the exception.</param>
        /// <param name="message">Formatted(*.{#}) context message string for exception.</param>
        /// <param name="inner">Inner exception.</param>
        /// <param name="arguments">Optional list of substitution strings for formatted context message.</param>
        [Obsolete("use Brametix.Welvator.Models.Domain.Exceptions.LocalizedException")]
        public LocalizableException(ushort error, string message, Exception inner, params object[] arguments)
            : base(message, inner)
        {
            // The error code occupies the low 16 bits of HResult above a fixed high word, so Error
            // can read it back by masking. For example, error 0x0012 gives HResult 0xC0040012, and
            // Unknown (0xFFFF) gives 0xC004FFFF.
            HResult = unchecked((int) 0xC0040000) | error;

            // attempt to convert database error if found
            if (inner != null)
            {
                // The inner exception is matched by its simple type name only, so a
                // DatabaseException from any namespace qualifies and no reference to its assembly
                // is needed.
                Type type = inner.GetType();
                if (type.Name == "DatabaseException")
                {
                    // If there is no public Error property, the code passed to the constructor
                    // stays in force.
                    PropertyInfo property = type.GetProperty("Error");
                    if (property != null)
                    {
                        object value = property.GetValue(inner, null);
                        // A null value becomes an empty string, which fails to parse and so keeps
                        // the given code.
                        string sValue = (value == null ? string.Empty : value.ToString());
                        ushort uiValue = error;
                        // Only a value that parses as 0 to 65535 replaces the code. Negative,
                        // larger or non-numeric values leave the HResult set above unchanged.
                        if (ushort.TryParse(sValue, out uiValue))
                        {
                            // HResult is rebuilt from the constant rather than ORed onto the
                            // previous value, so the bits of the original code do not mix with the
                            // database code.
                            HResult = unchecked((int)0xC0040000) | uiValue;
                        }
                    }
                }
            }

            // save arguments to list
            if (arguments != null && arguments.Length > 0)
            {
                // Null or empty arguments are not stored at all, and the getter then returns an
                // empty array.
                Arguments = arguments;
            }
        }
        
        /// <summary>
        /// A localizable exception constructor used after serialization.
        /// </summary>
        /// <param name="info">Serialized info.</param>
        /// <param name="context">Serialized context.</param>
        [Obsolete("use Brametix.Welvator.Models.Domain.Exceptions.LocalizedException")]
        public LocalizableException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Constructor for exceptions with message arguments in an object array and warning status.
        /// </summary>
        /// <param name="error">The error code for the exception.</param>
        /// <param name="message">Formatted(*.{#}) context message string for exception.</param>
        /// <param name="isWarning">Specify if this exception is a warning.</param>
        [Obsolete("use Brametix.Welvator.Models.Domain.Exceptions.LocalizedException")]
        public LocalizableException(ushort error, string message, bool isWarning)
            : this(error, message)
        {
            // This is set after the chained constructor, which always leaves the flag false. It is
            // a plain field, not an entry in Data.
            _isWarning = isWarning;
        }

        /// <summary>
        /// Arguments to be substituted in the exception message.
        /// </summary>
        [Obsolete("use Brametix.Welvator.Models.Domain.Exceptions.LocalizedException")]
        public object[] Arguments
        {
            // Arguments live in Exception.Data so that they travel with the base exception's
            // serialized state. The getter never returns null.
            get { return (Data.Contains("_arguments") ? (object[])Data["_arguments"] : new object[0]); }
            set
            {
                // A null assignment is ignored, so arguments can be replaced once set but never
                // cleared.
                if (value != null)
                {
                    if (Data.Contains("_arguments")) { Data["_arguments"] = value; }
                    else { Data.Add("_arguments", value); }
                }
            }
        }

        /// <summary>
        /// Is this exception a warning.
        /// </summary>
        [Obsolete("use Brametix.Welvator.Models.Domain.Exceptions.LocalizedException")]
        public bool IsWarning
        {
            get { return _isWarning; }
            set { _isWarning = value; }
        }

        /// <summary>
        /// Allows read of the error code.
        /// </summary>
        [Obsolete("use Brametix.Welvator.Models.Domain.Exceptions.LocalizedException")]
        public ushort Error
        {
            // This is the low 16 bits of HResult. For example, 0xC0040012 yields 18.
            get { return unchecked((ushort)(HResult & 0xFFFF)); }
        }

        /// <summary>
        /// Gets the localized error message.
        /// </summary>
        [Obsolete("use Brametix.Welvator.Models.Domain.Exceptions.LocalizedException")]
        public string LocalizedMessage
        {
            // The message is resolved with the stored arguments, which is an empty array when none
            // were given.
            get { return GlobalizationUtils.GetErrorMessage(this, Arguments); }
        }

        /// <summary>
        /// Gets Error{0} resource key
        /// </summary>
        [Obsolete("use Brametix.Welvator.Models.Domain.Exceptions.LocalizedException")]
        public string ResourceKey
        {
            // The code is appended in decimal. For example, error 0x0012 gives "Error18" and
            // Unknown gives "Error65535".
            get { return "Error" + Error; }
        }

        /// <summary>
        /// Gets or sets error details
        /// </summary>
        [Obsolete("use Brametix.Welvator.Models.Domain.Exceptions.LocalizedException")]
        public string Details
        {
            get { return _details; }
            set { _details = value; }
        }

        /// <summary>
        /// Exceptions is a warning.
        /// </summary>
        private bool _isWarning;

        /// <summary>
        /// Error details
        /// </summary>
        private string _details;

        /// <summary>
        /// Unknown error.
        /// </summary>
        public const ushort Unknown = 0xFFFF;
    }
}
#pragma warning restore 618
