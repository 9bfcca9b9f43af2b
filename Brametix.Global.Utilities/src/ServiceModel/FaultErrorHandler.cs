/*
 * When applied as a service behavior, registers itself as the error handler of every
 * ChannelDispatcher of the host. For a LocalizableException, ProvideFault replaces the reply with
 * a FaultException<ServiceFaultError> whose reason is the localized message, and HandleError
 * treats the error as handled without logging it; any other exception keeps the default fault and
 * is logged as an error.
 */
#pragma warning disable 618
using System;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

using Brametix.Global.Utilities.Exceptions;
using Brametix.Global.Utilities.Logging;

namespace Brametix.Global.Utilities.ServiceModel
{
    /// <summary>
    /// Service behavior that turns a <see cref="LocalizableException"/> thrown by an operation
    /// into a FaultException&lt;ServiceFaultError&gt; and logs every other error.
    /// </summary>
    public sealed class FaultErrorHandler : IServiceBehavior, IErrorHandler
    {
        public bool HandleError(Exception error)
        {
            if (!(error is LocalizableException))
                Logger.Current.Write(LogLevel.Error, "Service error.", error);
            // Returning true marks the error as handled, so WCF keeps the session and instance
            // context; returning false leaves the default handling in place.
            return error is LocalizableException;
        }

        public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
            LocalizableException localizable = error as LocalizableException;
            // Leaving fault unchanged keeps the fault that WCF already built for other exceptions.
            if (localizable == null)
                return;

            FaultException<ServiceFaultError> faultException = new FaultException<ServiceFaultError>(
                new ServiceFaultError(localizable), new FaultReason(localizable.LocalizedMessage));
            MessageFault messageFault = faultException.CreateMessageFault();
            // The reply message takes the action of the typed fault built above.
            fault = Message.CreateMessage(version, messageFault, faultException.Action);
        }

        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            foreach (ChannelDispatcherBase dispatcherBase in serviceHostBase.ChannelDispatchers)
            {
                // Dispatchers that are not a ChannelDispatcher have no ErrorHandlers list and are
                // skipped.
                ChannelDispatcher dispatcher = dispatcherBase as ChannelDispatcher;
                if (dispatcher != null)
                    dispatcher.ErrorHandlers.Add(this);
            }
        }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }
    }
}
#pragma warning restore 618
