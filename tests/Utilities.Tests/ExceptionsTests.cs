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
            Assert.Equal(530, new LocalizableException(18, new DatabaseException("fk", 530)).Error);
            Assert.Equal(LocalizableException.Unknown, new LocalizableException("x", new DatabaseException("fk", 70000)).Error);
        }

        [Fact]
        public void FaultErrorHandlerTurnsLocalizableExceptionsIntoFaults()
        {
            FaultErrorHandler handler = new FaultErrorHandler();
            Message fault = null;

            handler.ProvideFault(new LocalizableException(18, "Project {0} is closed", "Alpha"), MessageVersion.Soap11, ref fault);

            ServiceFaultError detail = MessageFault.CreateFault(fault, int.MaxValue).GetDetail<ServiceFaultError>();
            Assert.Equal(18, detail.ErrorCode);
            Assert.Equal("Project Alpha is closed", detail.Message);
            Assert.True(handler.HandleError(new LocalizableException(18, "x")));
        }
    }
}
