/*
 * Defines an obsolete exception that pairs a message with an integer error code; both constructors
 * chain to the BrametixException constructor that logs the exception when a logger is given.
 */
using System;
using Brametix.Global.Utilities.Logging;

namespace Brametix.Global.Models.Domain.Exceptions
{
    /// <summary>
    /// Database Exception class for server side processing.
    /// </summary>
    [Serializable]
    [Obsolete("Use Brametix.Welvator.Models.Domain.Exceptions.LocalizedException")]
    public class DatabaseException : BrametixException
    {
        #region Private Members

        private int _error;

        #endregion

        public virtual int Error
        {
            get
            {
                return _error;
            }

            set
            {
                _error = value;
            }
        }

        [Obsolete("Use Brametix.Welvator.Models.Domain.Exceptions.LocalizedException")]
        public DatabaseException(string message, int error)
            : this(message, error, null, null)
        {
        }

        [Obsolete("Use Brametix.Welvator.Models.Domain.Exceptions.LocalizedException")]
        public DatabaseException(string message, int error, Exception innerException, ILogger logger)
            : base(message, innerException, logger)
        {
            // Set after the base constructor has run, so any logging done there sees Error as 0.
            _error = error;
        }
    }
}
