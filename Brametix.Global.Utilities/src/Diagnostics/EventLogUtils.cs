using System;
using System.Diagnostics;

namespace Brametix.Global.Utilities.Diagnostics
{
    /// <summary>
    /// Writes entries to the Windows event log under the source "Brametix"; where no event log
    /// can be written the entry goes to the trace listeners instead.
    /// </summary>
    public static class EventLogUtils
    {
        private const string SourceName = "Brametix";

        public static void WriteError(String format, params Object[] args)
        {
            Write(LogType.Error, format, args);
        }

        public static void Write(LogType type, String format, params Object[] args)
        {
            string message = (args != null && args.Length > 0) ? String.Format(format, args) : format;
            try
            {
                EventLog.WriteEntry(SourceName, message, GetEntryType(type));
            }
            catch (Exception)
            {
                System.Diagnostics.Trace.WriteLine(message, type.ToString());
            }
        }

        private static EventLogEntryType GetEntryType(LogType type)
        {
            switch (type)
            {
                case LogType.Critical:
                case LogType.Error:
                    return EventLogEntryType.Error;
                case LogType.Warning:
                    return EventLogEntryType.Warning;
                default:
                    return EventLogEntryType.Information;
            }
        }
    }
}
