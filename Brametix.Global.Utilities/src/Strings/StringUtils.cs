using System;
using System.Collections.Generic;
using System.Globalization;

namespace Brametix.Global.Utilities.Strings
{
    public static class StringUtils
    {
        public static bool IsNullOrWhiteSpace(string value)
        {
            return String.IsNullOrWhiteSpace(value);
        }

        /// <summary>
        /// Splits the text at the delimiter and converts each part to T; empty text gives an
        /// empty list.
        /// </summary>
        public static List<T> ListFromDelimitedString<T>(string value, string delimiter)
        {
            List<T> list = new List<T>();
            if (String.IsNullOrEmpty(value))
                return list;

            foreach (string part in value.Split(new[] { delimiter }, StringSplitOptions.None))
            {
                list.Add((T)Convert.ChangeType(part, typeof(T), CultureInfo.InvariantCulture));
            }
            return list;
        }
    }
}
