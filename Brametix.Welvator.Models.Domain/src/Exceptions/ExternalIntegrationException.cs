/*
 * Signals a failure in an external integration. It offers the three standard constructors, which
 * pass an optional message and inner exception to the base.
 */
using System;

namespace Brametix.Welvator.Models.Domain.Exceptions
{
    [Serializable]
    public class ExternalIntegrationException : Exception
    {
        #region Constructors

        public ExternalIntegrationException()
            : base()
        {}

        public ExternalIntegrationException(string message)
            : base(message)
        {}

        public ExternalIntegrationException(string message, Exception innerException)
            : base(message, innerException)
        {}

        #endregion
    }
}
