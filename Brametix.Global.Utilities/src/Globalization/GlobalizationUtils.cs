using System;

using Brametix.Global.Utilities.Exceptions;
using Brametix.Global.Utilities.Resources;

namespace Brametix.Global.Utilities.Globalization
{
    public static class GlobalizationUtils
    {
        /// <summary>
        /// The localized message of the exception: the text of its resource key (Error{code})
        /// formatted with the arguments, or the exception's own message when no text exists.
        /// </summary>
        public static string GetErrorMessage(LocalizableException exception, object[] arguments)
        {
            string format = ResourceUtils.GetErrorString(exception.ResourceKey);
            if (format == null)
                format = exception.Message;

            return (arguments != null && arguments.Length > 0) ? String.Format(format, arguments) : format;
        }
    }
}
