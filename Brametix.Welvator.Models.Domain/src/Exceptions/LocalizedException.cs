using System;
using Brametix.Global.Models.Domain.Exceptions;
using Brametix.Global.Models.Domain.Interfaces.Resources;
using Brametix.Global.Utilities.Logging;

namespace Brametix.Welvator.Models.Domain.Exceptions
{
    /// <summary>
    /// Carries an error code and format arguments so the message text can be resolved per locale
    /// when it is read, not when it is thrown.
    /// </summary>
    [Serializable]
    public class LocalizedException : BrametixException
    {
        #region Fields

        private LocalizedError _error;
        private Object[] _arguments;
        /// <summary>
        /// The provider is null when the caller passes none, and then LocalizedMessage cannot be
        /// built.
        /// </summary>
        private IResourceProvider _resourceProvider;

        #endregion

        #region Public Properties

        /// <summary>
        ///   Gets or sets for serialization/deserialization
        /// </summary>
        public virtual LocalizedError Error
        {
            get { return _error; }
            set { _error = value; }
        }

        /// <summary>
        /// Gets or sets arguments used in string.Format on localized string.
        /// </summary>
        public virtual Object[] Arguments
        {
            get { return _arguments; }
            set { _arguments = value; }
        }

        /// <summary>
        /// Gets the exception message localized with the passed IResourceProvider.
        /// </summary>
        public String LocalizedMessage
        {
            // The error code's ToString() is the resource key. String.Format runs only when at
            // least one argument is present, so a null or empty array returns the resource text
            // unchanged. With arguments { 3 } and resource text "Missing {0} items", the result is
            // "Missing 3 items". A resource with more placeholders than arguments makes
            // String.Format throw a FormatException.
            get
            {
                // if resourceProvider is null then we throw a regular exception, this can be known when we use the default constructor
                // which takes no resource loader.
                if (_resourceProvider == null)
                    throw new BrametixException("Resource Provider is null");

                // let's localize and then possibly use string.format if arguments exist
                return (_arguments != null && _arguments.Length > 0)
                           ? string.Format(_resourceProvider.GetErrorString(_error.ToString()), _arguments)
                           : _resourceProvider.GetErrorString(_error.ToString());
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        ///   Constructor for LocalizedException
        /// </summary>
        /// <param name="message">
        ///   Description of the exception
        /// </param>
        /// <param name="error">
        ///   Error Code
        /// </param>
        /// <param name="resourceProvider">
        /// IResourceProvider for localization.
        /// </param>
        /// <param name="arguments">
        /// Arguments to supplement the localized string with, if any.
        /// </param>
        public LocalizedException(string message, LocalizedError error, IResourceProvider resourceProvider, params Object[] arguments)
            : this(message, error, null, resourceProvider, null, arguments)
        {
        }

        /// <summary>
        ///   constructor for LocalizedException
        /// </summary>
        /// <param name="message">
        ///   Description of the exception
        /// </param>
        /// <param name="error">
        ///   Error Code
        /// </param>
        /// <param name="innerException">
        ///   Nested Exception
        /// </param>
        /// <param name="resourceProvider">
        /// IResourceProvider for localization.
        /// </param>
        /// <param name="arguments">
        /// Arguments to supplement the localized string with, if any.
        /// </param>
        public LocalizedException(string message, LocalizedError error, Exception innerException, IResourceProvider resourceProvider, params Object[] arguments)
            : this(message, error, innerException, resourceProvider, null, arguments)
        {
        }

        /// <summary>
        ///   Constructor for LocalizedException.
        /// </summary>
        /// <param name="message">
        ///   Description of the exception
        /// </param>
        /// <param name="error">
        ///   Error Code
        /// </param>
        /// <param name="innerException">
        ///   Nested Exception
        /// </param>
        /// <param name="resourceProvider">
        /// IResourceProvider for localization.
        /// </param>
        /// <param name="logger">
        /// Logger to use, null is OK.
        /// </param>
        /// <param name="arguments">
        /// Arguments to supplement the localized string with, if any.
        /// </param>
        /// <remarks>
        /// This constructor limits defining any new constructors for potential localized exceptions.
        /// </remarks>
        public LocalizedException(string message, LocalizedError error, Exception innerException, IResourceProvider resourceProvider, ILogger logger, params Object[] arguments)
            : base(message, innerException, logger)
        {
            // Nothing here is null-checked. A null provider only fails later, when
            // LocalizedMessage is read.
            _resourceProvider = resourceProvider;
            _error = error;
            // The params array is stored as given, so an explicit null is kept as null rather than
            // an empty array.
            _arguments = arguments;
        }
        #endregion
    }
}
