/*
 * Checks that LocalizableException takes its error code, resource key and formatted message from
 * its constructor arguments, including a code taken over from a wrapped DatabaseException. It also
 * checks that FaultErrorHandler, found among a WCF ServiceHost's behaviors, turns such an
 * exception into a SOAP fault whose detail and reason carry that code and message. Warning 618,
 * the use of members marked Obsolete, is silenced for the whole file.
 */
#pragma warning disable 618
using System.ServiceModel;
using System.ServiceModel.Channels;

using Brametix.Global.Models.Domain.Exceptions;
using Brametix.Global.Utilities.Exceptions;
using Brametix.Global.Utilities.ServiceModel;
using Xunit;

namespace Utilities.Tests
{
    public class ExceptionsTests
    {
        [Fact]
        public void LocalizableExceptionBuildsItsMessageAndCode()
        {
            LocalizableException exception = new LocalizableException(18, "Project {0} is closed", "Alpha");

            Assert.Equal(18, exception.Error);
            Assert.Equal("Error18", exception.ResourceKey);
            Assert.Equal("Project Alpha is closed", exception.LocalizedMessage);
            // A wrapped DatabaseException's number, here 547, is expected to replace the 18 given
            // to the constructor.
            Assert.Equal(547, new LocalizableException(18, new DatabaseException("fk", 547)).Error);
            // With no code argument and a database number of 70000, Error is expected to fall back
            // to Unknown.
            Assert.Equal(LocalizableException.Unknown, new LocalizableException("x", new DatabaseException("fk", 70000)).Error);
        }

        [Fact]
        public void FaultErrorHandlerTurnsLocalizableExceptionsIntoFaults()
        {
            // App.config gives PingService the errorHandler behavior, which ErrorHandlerElement builds.
            FaultErrorHandler handler;
            // The host is needed only to look up the behavior; it is disposed before ProvideFault
            // runs and is never opened.
            using (ServiceHost host = new ServiceHost(typeof(PingService)))
                handler = host.Description.Behaviors.Find<FaultErrorHandler>();
            Message fault = null;

            handler.ProvideFault(new LocalizableException(18, "Project {0} is closed", "Alpha"), MessageVersion.Soap11, ref fault);

            // int.MaxValue as the buffer limit lets the whole fault be read back, whatever its
            // size.
            MessageFault messageFault = MessageFault.CreateFault(fault, int.MaxValue);
            ServiceFaultError detail = messageFault.GetDetail<ServiceFaultError>();
            Assert.Equal(18, detail.ErrorCode);
            Assert.Equal("Project Alpha is closed", detail.Message);
            Assert.Equal("Project Alpha is closed", messageFault.Reason.GetMatchingTranslation().Text);
            // For an IErrorHandler, returning true tells WCF that the error has been handled.
            Assert.True(handler.HandleError(new LocalizableException(18, "x")));
        }
    }

    /// <summary>
    /// PingService gives the fault test a service type to build its ServiceHost from; Ping does
    /// nothing.
    /// </summary>
    [ServiceContract]
    public interface IPing
    {
        [OperationContract]
        void Ping();
    }

    public class PingService : IPing
    {
        public void Ping()
        {
        }
    }
}
