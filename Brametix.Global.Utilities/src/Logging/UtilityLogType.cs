/*
 * Log severities as single-bit values, from Critical 0x01 to Verbose 0x10.
 */
namespace Brametix.Global.Utilities.Logging
{
    public enum UtilityLogType
    {
        Verbose = 0x10,
        Information = 0x08,
        Warning = 0x04,
        Error = 0x02,
        Critical = 0x01,
    }
}
