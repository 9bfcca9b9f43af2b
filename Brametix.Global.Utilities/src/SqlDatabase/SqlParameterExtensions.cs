/*
 * Adds getters to SqlParameter that return a default when the Value is null or DBNull. Most coerce
 * with Convert, so a value of a different but convertible type is accepted. GetGuid, GetString,
 * the generic GetValue and GetXml handle their own conversions, and all of them share the IsDBNull
 * test at the end.
 */
#region Namespaces

using System;
using System.Data.SqlClient;
using System.Xml;
using System.IO;
using System.Xml.XPath;

#endregion

namespace Brametix.Global.Utilities.SqlDatabase
{
    public static class SqlParameterExtensions
    {
        public static bool GetBoolean(this SqlParameter parameter, bool defaultValue = false)
        {
            // Convert.ToBoolean accepts a bool, a number (nonzero is true) or the strings "True"
            // and "False".
            return !IsDBNull(parameter) ? Convert.ToBoolean(parameter.Value) : defaultValue;
        }

        public static byte GetByte(this SqlParameter parameter, byte defaultValue = 0)
        {
            return !IsDBNull(parameter) ? Convert.ToByte(parameter.Value) : defaultValue;
        }

        public static char GetChar(this SqlParameter parameter, char defaultValue = '\0')
        {
            // Convert.ToChar takes a number or a one-character string; a longer string throws
            // FormatException.
            return !IsDBNull(parameter) ? Convert.ToChar(parameter.Value) : defaultValue;
        }

        public static DateTime GetDateTime(this SqlParameter parameter)
        {
            // A NULL value returns DateTime.MinValue.
            return GetDateTime(parameter, DateTime.MinValue);
        }

        public static DateTime GetDateTime(this SqlParameter parameter, DateTime defaultValue)
        {
            return !IsDBNull(parameter) ? Convert.ToDateTime(parameter.Value) : defaultValue;
        }

        public static decimal GetDecimal(this SqlParameter parameter, decimal defaultValue = 0m)
        {
            return !IsDBNull(parameter) ? Convert.ToDecimal(parameter.Value) : defaultValue;
        }

        public static double GetDouble(this SqlParameter parameter, double defaultValue = 0d)
        {
            return !IsDBNull(parameter) ? Convert.ToDouble(parameter.Value) : defaultValue;
        }

        public static float GetFloat(this SqlParameter parameter, float defaultValue = 0f)
        {
            return !IsDBNull(parameter) ? Convert.ToSingle(parameter.Value) : defaultValue;
        }

        public static Guid GetGuid(this SqlParameter parameter)
        {
            return GetGuid(parameter, Guid.Empty);
        }

        public static Guid GetGuid(this SqlParameter parameter, Guid defaultValue)
        {
            if (IsDBNull(parameter)) { return defaultValue; }

            // A stored Guid is unboxed; anything else goes through its string form, so a
            // well-formed GUID string parses and a malformed one throws FormatException.
            return parameter.Value is Guid ? (Guid)parameter.Value : new Guid(parameter.Value.ToString());
        }

        public static Int16 GetInt16(this SqlParameter parameter, Int16 defaultValue = 0)
        {
            return !IsDBNull(parameter) ? Convert.ToInt16(parameter.Value) : defaultValue;
        }

        public static Int32 GetInt32(this SqlParameter parameter, Int32 defaultValue = 0)
        {
            // Convert rounds to the nearest even integer rather than truncating, so a decimal 2.5
            // gives 2 and 3.5 gives 4; values outside Int32 throw OverflowException.
            return !IsDBNull(parameter) ? Convert.ToInt32(parameter.Value) : defaultValue;
        }

        public static Int64 GetInt64(this SqlParameter parameter, Int64 defaultValue = 0)
        {
            return !IsDBNull(parameter) ? Convert.ToInt64(parameter.Value) : defaultValue;
        }

        public static string GetString(this SqlParameter parameter)
        {
            return GetString(parameter, string.Empty);
        }

        public static string GetString(this SqlParameter parameter, string defaultValue)
        {
            // Any non-null value is turned into text with ToString, so an int 42 yields "42"; the
            // one-argument overload defaults to an empty string.
            return !IsDBNull(parameter) ? parameter.Value.ToString() : defaultValue;
        }

        public static T GetValue<T>(this SqlParameter parameter)
        {
            return GetValue<T>(parameter, default(T));
        }

        /// <summary>
        /// Non-enum values are cast directly, so T must be the value's exact runtime type; for
        /// example an Int32 value read as Int64 throws InvalidCastException.
        /// </summary>
        public static T GetValue<T>(this SqlParameter parameter, T defaultValue)
        {
            // Check if NULL
            if (IsDBNull(parameter)) { return defaultValue; }

            // Handle enums
            if (typeof(T).IsEnum)
            {
                // See if value is int
                if (parameter.Value is Int32)
                {
                    // Int32 values convert by number even when no member is defined for them.
                    return (T)Enum.ToObject(typeof(T), (int)parameter.Value);
                }

                // Other values parse by name, ignoring case.
                return (T)Enum.Parse(typeof(T), parameter.Value.ToString(), true);
            }

            // Ok, not enum, return value
            return (T)parameter.Value;
        }

        /// <summary>
        /// Defaults to the read-only XPathDocument navigator; a NULL value reaches the parsers as
        /// an empty string, which they reject with XmlException.
        /// </summary>
        public static IXPathNavigable GetXml(this SqlParameter parameter, bool readOnly = true)
        {
            // Get XML string
            string data = GetString(parameter);

            // Check if read-only, if so use XPathDocument
            if (readOnly)
            {
                using (var sReader = new StringReader(data))
                using (var xmlReader = XmlReader.Create(sReader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
                {
                    var document = new XPathDocument(xmlReader);
                    return document.CreateNavigator();
                }
            }

            // Otherwise use XmlDocument
            var xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(data);
            return xmlDoc.CreateNavigator();
        }

        public static bool IsDBNull(this SqlParameter parameter)
        {
            // Both a null Value, as on a parameter never assigned, and DBNull.Value count as NULL.
            return parameter.Value == null || parameter.Value == DBNull.Value;
        }
    }
}
