using System;

namespace Brametix.Global.Utilities.Logging
{
    /// <summary>
    /// The "in the box" iteration of a utility logging object. Allows logging messages and exceptions.
    /// </summary>
    /// <remarks>
    /// Doesn't extend IUnknown because it isn't possible to do so from an interface while retaining usability from a COM object.
    /// </remarks>
    public interface IUtilityLogger
    {
        /// <summary>
        /// Messages are format strings filled from args, so literal braces in a message must be
        /// doubled or formatting throws.
        /// </summary>
        void WriteCritical(String format, params Object[] args);

        void WriteCritical(Exception exception, String format, params Object[] args);

        void WriteError(String format, params Object[] args);

        void WriteError(Exception exception, String format, params Object[] args);

        void WriteWarning(String format, params Object[] args);

        void WriteInformation(String format, params Object[] args);

        /// <summary>
        /// Verbose is the lowest-priority level of these calls.
        /// </summary>
        void WriteVerbose(String format, params Object[] args);

    }
}
