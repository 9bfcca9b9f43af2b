namespace Brametix.Global.Utilities.Logging
{
    public enum LogLevel
    {
        /// <summary>
        /// Levels in rising order of severity.
        /// </summary>
        Debug,
        Info,
        Warn,
        Error,
        Fatal,
        /// <summary>
        /// Other names callers use for the levels above.
        /// </summary>
        Information = Info,
        Warning = Warn,
        Critical = Fatal,
        Exception = Error
    }
}
