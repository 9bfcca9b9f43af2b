using System;
using System.IO;
using System.Diagnostics;
using System.Threading;

using Brametix.Global.Utilities.Configuration.Product;

namespace Brametix.Global.Utilities.Diagnostics
{
    [Flags]
    public enum LogDestinations
    {
        /// <summary>
        /// These are bit flags, so destinations can be combined. Write tests each bit on its own.
        /// </summary>
        None   = 0 << 0, //   0
        File   = 1 << 0, //   1
        EventLog = 1 << 1, //   2
        Trace  = 1 << 2, //   4
        FileWithLink = 1 << 3, //   8
        /// <summary>
        /// Default includes Trace, but Write has no branch for Trace, so these calls only reach the
        /// file.
        /// </summary>
        Default = File | Trace,
        /// <summary>
        /// All leaves out FileWithLink, so it logs the full message to the event log and never
        /// writes the short summary entry.
        /// </summary>
        All = File | EventLog | Trace
    }

    public enum LogType
    {
        /// <summary>
        /// The values are copied from TraceEventType, so Write can cast a LogType straight to that
        /// type to check it against the source switch.
        /// </summary>
        Verbose = TraceEventType.Verbose,
        Information = TraceEventType.Information,
        Warning = TraceEventType.Warning,
        Error = TraceEventType.Error,
        Critical = TraceEventType.Critical
    }

    /// <summary>
    /// The main logging class. Writes messages to the log file and event log.
    /// </summary>
    /// <remarks>
    /// Usage:
    /// <code>
    /// // LogUtils.WriteInformation("Copying {0} files to {1}, file);
    /// </code>
    /// Logging a message to different targets (LogDestinations):
    /// <code>
    /// // LogUtils.WriteInformation(LogDestinations.File, "Copying {0} files to {1}, file);
    /// </code>
    /// <note type="warning">
    ///   The code above will log the message to the log file only and won't write it in the event log.
    /// </note>
    /// </remarks>
    public static class LogUtils
    {
        #region Private const fields
        /// <summary>
        /// This is the number of characters from the start of a message that are copied into the
        /// event log summary for FileWithLink.
        /// </summary>
        private const Int32 MessageSummaryLength = 200;
        private const String SourceSwitchName = "BrametixLogType";
        private const String TraceSourceName = "Brametix";
        #endregion

        #region Public static fields
        /// <summary>
        /// TraceSource instance
        /// </summary>
        public static TraceSource TraceSource = new TraceSource(TraceSourceName);
        /// <summary>
        /// SourceSwitch instance.
        /// </summary>
        /// <remarks>
        /// Set the value of the switch using "value" attribute of the
        /// "sourceSwitch" element in configuration file; values can be "v" (verbose), "i" (information), "w" (warning),
        /// "e" (error) and "c" (critical). Trace messages of specific type (i.e. verbose) after setting the switch
        /// to a specific level (i.e. information) are ignored.
        /// <para>
        /// If no "sourceSwitch" element with name "brametixLogType" is found, "warning" value is used by default.
        /// </para>
        /// </remarks>
        public static SourceSwitch SourceSwitch = new SourceSwitch(SourceSwitchName, "Warning");
        #endregion

        #region Private fields
        private static Object _lock = new Object();
        /// <summary>
        /// When this is true, the next failed file write is reported to the event log. It is reset
        /// after each report.
        /// </summary>
        private static bool _logFileErrorToEventLog = true;
        #endregion

        #region Constructors and Destructors
        static LogUtils()
        {
            // If no product info is available, the log directory is "Log" under the working
            // directory as it stands when the class is first used, not where the executable lives.
            ProductInfo productInfo = ProductInfo.Current;
            if (productInfo != null)
                LogDirectory = productInfo.LogDirectory;
            else
                LogDirectory = Path.Combine(Environment.CurrentDirectory, "Log");
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets the log directory as specified o the executing application's configuration file.
        /// </summary>
        /// <remarks>
        /// If the log directory is not found in the configuration file, sets the value to the "Log" for the current directory.
        /// </remarks>
        public static string LogDirectory { get; private set; }
        #endregion
        #region Public Methods
        /// <summary>
        /// Writes the specified message with the type set to "verbose".
        /// Log the message to the trace.
        /// This method applies only to debug assemblies.
        /// </summary>
        /// <param name="format">Format of the message.</param>
        /// <param name="args">Parameters to use with the format.</param>
        [Conditional("DEBUG")]
        public static void WriteVerbose(String format, params Object[] args)
        {
            // Because of the Conditional attribute, calls to these verbose overloads are left out
            // entirely unless the calling assembly is built with DEBUG defined.
            Write(LogType.Verbose, LogDestinations.Trace, format, args);
        }

        /// <summary>
        /// Writes the specified message with the type set to "verbose".
        /// This method applies only to debug assemblies.
        /// </summary>
        /// <param name="format">Format of the message.</param>
        /// <param name="args">Parameters to use with the format.</param>
        /// <param name="destinations">Destination to write the log file.</param>
        [Conditional("DEBUG")]
        public static void WriteVerbose(LogDestinations destinations, String format, params Object[] args)
        {
            Write(LogType.Verbose, destinations, format, args);
        }

        /// <summary>
        /// Writes the specified message with the type set to "information".
        /// Log the message to the default destinations.
        /// </summary>
        /// <param name="format">Format of the message.</param>
        /// <param name="args">Parameters to use with the format.</param>
        public static void WriteInformation(String format, params Object[] args)
        {
            Write(LogType.Information, LogDestinations.Default, format, args);
        }

        /// <summary>
        /// Writes the specified message with the type set to "information".
        /// </summary>
        /// <param name="format">Format of the message.</param>
        /// <param name="args">Parameters to use with the format.</param>
        /// <param name="destinations">Destination to write the log file.</param>
        public static void WriteInformation(LogDestinations destinations, String format, params Object[] args)
        {
            Write(LogType.Information, destinations, format, args);
        }

        /// <summary>
        /// Writes the specified message with the type set to "warning".
        /// Log the message to the default destinations.
        /// </summary>
        /// <param name="format">Format of the message.</param>
        /// <param name="args">Parameters to use with the format.</param>
        public static void WriteWarning(String format, params Object[] args)
        {
            Write(LogType.Warning, LogDestinations.Default, format, args);
        }

        /// <summary>
        /// Writes the specified message with the type set to "warning".
        /// </summary>
        /// <param name="format">Format of the message.</param>
        /// <param name="args">Parameters to use with the format.</param>
        /// <param name="destinations">Destination to write the log file.</param>
        public static void WriteWarning(LogDestinations destinations, String format, params Object[] args)
        {
            Write(LogType.Warning, destinations, format, args);
        }

        /// <summary>
        /// Writes the specified message with the type set to "error".
        /// Log the message to the default destinations.
        /// </summary>
        /// <param name="format">Format of the message.</param>
        /// <param name="args">Parameters to use with the format.</param>
        public static void WriteError(String format, params Object[] args)
        {
            Write(LogType.Error, LogDestinations.Default, format, args);
        }

        /// <summary>
        /// Writes the specified message with the type set to "error".
        /// </summary>
        /// <param name="format">Format of the message.</param>
        /// <param name="args">Parameters to use with the format.</param>
        /// <param name="destinations">Destination to write the log file.</param>
        public static void WriteError(LogDestinations destinations, String format, params Object[] args)
        {
            Write(LogType.Error, destinations, format, args);
        }
        /// <summary>
        /// Writes the specified message with the type set to "critical".
        /// Log the message to the default destinations.
        /// </summary>
        /// <param name="format">Format of the message.</param>
        /// <param name="args">Parameters to use with the format.</param>
        public static void WriteCritical(String format, params Object[] args)
        {
            Write(LogType.Critical, LogDestinations.Default, format, args);
        }

        /// <summary>
        /// Writes the specified message with the type set to "critical".
        /// </summary>
        /// <param name="format">Format of the message.</param>
        /// <param name="args">Parameters to use with the format.</param>
        /// <param name="destinations">Destination to write the log file.</param>
        public static void WriteCritical(LogDestinations destinations, String format, params Object[] args)
        {
            Write(LogType.Critical, destinations, format, args);
        }

        public static void TraceMethodCall(string additionalTraceText)
        {
            // The stack walk is costly, so it only runs when the switch lets verbose messages
            // through. Under the default "Warning" level nothing is traced.
            if (LogUtils.SourceSwitch.ShouldTrace(TraceEventType.Verbose))
            {
                int frameIndex = 1;
                // Frame 0 is this method itself, so the search starts at index 1, which is the
                // immediate caller.
                StackFrame stackFrame = new StackTrace(true).GetFrame(frameIndex);
                // This skips frames whose declaring type name ends in "bllbase", matched without
                // regard to case, so the trace names the caller above that base layer and not the
                // shared base method. Each pass builds a new stack trace, and if every frame up
                // the stack matches, GetFrame returns null and the loop throws.
                while (stackFrame.GetMethod().ReflectedType.FullName.ToLower().EndsWith("bllbase"))
                {
                    stackFrame = new StackTrace(true).GetFrame(++frameIndex);
                }
                string callerName = stackFrame.GetMethod().ReflectedType.FullName + ":" + stackFrame.GetMethod().Name;

                // The message carries the current thread principal's identity name, which can be
                // empty when no user is set for the thread.
                Logging.Logger.Current.Write(Logging.LogLevel.Info, String.Format("[{0}] [{1}] :{2}",System.Threading.Thread.CurrentPrincipal.Identity.Name, callerName, additionalTraceText));
            }
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// Writes a log.
        /// </summary>
        /// <param name="type">Type of a log.</param>
        /// <param name="destinations">Destination to write the log file.</param>
        /// <param name="format">Format of the message.</param>
        /// <param name="args">Parameters to use with the format.</param>
        public static void Write(LogType type, LogDestinations destinations, String format, params Object[] args)
        {
            // The severity filter runs before the lock and the formatting, so messages that are
            // filtered out cost no string work and no contention.
            if (!SourceSwitch.ShouldTrace((TraceEventType)type))
                return;

            String fullMessage;
            String logFilePath;
            // The lock serialises formatting, file naming, writing and event log output across
            // threads. This keeps the _logFileErrorToEventLog flag consistent and keeps entries in
            // order.
            lock (_lock)
            {
                // Format the message
                fullMessage = format;
                // When args is null, the format is used as is, so literal braces in a message
                // without arguments are not parsed. An empty params array still goes through
                // String.Format, where a stray brace throws.
                if (args != null)
                    fullMessage = String.Format(fullMessage, args);

                // Write the full message to the log file
                logFilePath = String.Empty;
                // FileWithLink implies a file write even if File is not set, because the summary
                // entry written below needs a path to point to.
                if ((destinations & LogDestinations.File) > 0 || (destinations & LogDestinations.FileWithLink) > 0)
                {
                    logFilePath = GetLogFileName(type);
                    try
                    {
                        EnsureLogDirectory();
                        // Each call writes the whole message to a new file named by timestamp and
                        // severity, so files hold one message each rather than a growing log. Two
                        // calls in the same millisecond with the same type share a name, and the
                        // later message is appended to the earlier file.
                        File.AppendAllText(logFilePath, File.Exists(logFilePath) ? Environment.NewLine + fullMessage : fullMessage);
                        // A successful write re-arms the event log report, so the next file
                        // failure after a recovery is reported again.
                        _logFileErrorToEventLog = true;
                    }
                    catch (Exception ex)
                    {
                        // Only the first failure in a run of consecutive failures goes to the
                        // event log. This stops a missing or read-only folder from flooding the
                        // event log with one entry per message.
                        if (_logFileErrorToEventLog)
                        {
                            _logFileErrorToEventLog = false;
                            EventLogUtils.WriteError(
                                "Could not write log message to file \"{0}\" due to error: {1}.\r\n\r\n" +
                                "Original message: {2}",
                                logFilePath, ex.ToString(), fullMessage);
                        }
                    }
                }

                // If the file write failed, the summary still names the path it tried to write to.
                if ((destinations & LogDestinations.FileWithLink) > 0)
                {
                    String messageSummary;
                    // The summary keeps the first 200 characters and appends "..." to them. For
                    // example, a 450-character message becomes 203 characters in the event log
                    // entry.
                    if (fullMessage.Length > MessageSummaryLength)
                        messageSummary = fullMessage.Substring(0, MessageSummaryLength) + "...";
                    else
                        messageSummary = fullMessage;

                    // Write summary of the message to event log
                    EventLogUtils.Write(type,
                        "The message is logged to {0}. First part of message: {1}",
                        logFilePath, messageSummary);
                }

                // Write the message to event log
                if ((destinations & LogDestinations.EventLog) > 0)
                    EventLogUtils.Write(type, fullMessage);
            }
        }

        private static String GetLogFileName(LogType type)
        {
            // The timestamp uses local time down to milliseconds, with hyphens replacing colons so
            // the name is valid on Windows. An example name is 2024-03-05T14-07-09-123.Error.log.
            var fileName = String.Format("{0:yyyy'-'MM'-'dd'T'HH'-'mm'-'ss'-'fff}.{1}.log", DateTime.Now, type);
            return Path.Combine(LogDirectory, fileName);
        }

        private static void EnsureLogDirectory()
        {
            // This check runs on every file write, so a log folder deleted while the program is
            // running is created again on the next message.
            if (!Directory.Exists(LogDirectory))
                Directory.CreateDirectory(LogDirectory);
        }
        #endregion
    }
}
