/*
 * Checks that Logger.Current and LogUtils write under the product log directory, which
 * TestEnvironment empties once.
 */
using System.IO;
using System.Linq;

using Brametix.Global.Models.Domain.Exceptions;
using Brametix.Global.Utilities.Diagnostics;
using Brametix.Global.Utilities.Logging;
using Xunit;

namespace Utilities.Tests
{
    public class LoggingTests
    {
        /// <summary>
        /// Ensure does nothing itself; calling it runs TestEnvironment's static constructor before
        /// any test writes a log.
        /// </summary>
        public LoggingTests()
        {
            TestEnvironment.Ensure();
        }

        [Fact]
        public void LoggerCurrentWritesIntoProductLogDirectory()
        {
            Logger.Current.Write(LogLevel.Information, "logger line");
            // Constructing the exception with a logger is expected to log its message at ERROR
            // level; the instance is discarded.
            new BrametixException("brametix failure", Logger.Current);

            string log = File.ReadAllText(Path.Combine(TestEnvironment.LogDirectory, "Brametix.log"));
            Assert.Contains("INFO  Brametix.Global.Utilities.Logging.Logger - logger line", log);
            Assert.Contains("ERROR Brametix.Global.Utilities.Logging.Logger - brametix failure", log);
        }

        [Fact]
        public void LogUtilsWritesOneFilePerMessage()
        {
            LogUtils.WriteError(LogDestinations.File, "disk {0} is full", "C");

            // Single needs exactly one Error log file, which depends on the directory having been
            // emptied first.
            string file = Directory.GetFiles(TestEnvironment.LogDirectory, "*.Error.log").Single();
            Assert.Equal("disk C is full", File.ReadAllText(file));
        }
    }
}
