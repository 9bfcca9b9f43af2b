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
        Fatal
    }
}
