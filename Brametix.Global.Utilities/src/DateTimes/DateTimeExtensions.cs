using System;

namespace Brametix.Global.Utilities.DateTimes
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// The date in the current culture's short date format, followed by the short time when
        /// includeTime is set.
        /// </summary>
        public static string ToUserDateString(this DateTime value, bool includeTime)
        {
            return includeTime ? value.ToShortDateString() + " " + value.ToShortTimeString() : value.ToShortDateString();
        }
    }
}
