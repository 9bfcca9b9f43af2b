using Brametix.Global.Utilities.Logging;
using System;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace Brametix.Global.Utilities.ServiceModel
{
    /// <summary>
    /// Error handler for API error handling.
    /// </summary>
    public sealed class ErrorHandlerElement : BehaviorExtensionElement
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ErrorHandlerElement"/> class.
        /// </summary>
        public ErrorHandlerElement()
        {
        }

        #region Overrides

        /// <summary>
        /// Gets the type of the behavior.
        /// </summary>
        /// <value>The type of the behavior.</value>
        public override Type BehaviorType
        {
            get
            {
                // Must match the type CreateBehavior returns. WCF configuration uses it to
                // validate the element.
                return typeof(FaultErrorHandler);
            }
        }

        /// <summary>
        /// Creates a behavior extension based on the current configuration settings.
        /// </summary>
        /// <returns>The behavior extension.</returns>
        protected override object CreateBehavior()
        {
            // A new handler is created each time configuration applies this element. No settings
            // are passed because the element declares no configuration properties.
            return new FaultErrorHandler();
        }

        #endregion
    }
}
