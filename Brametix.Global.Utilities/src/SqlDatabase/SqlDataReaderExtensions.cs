/*
 * Adds overloads to SqlDataReader that read a column by ordinal and return a caller-supplied
 * default when the column holds a database NULL. Most forward to the reader's typed getter after
 * the NULL check. GetChar, the generic GetValue and GetXml add conversions of their own, and
 * GetXml reads its text through GetValue<string>.
 */
#region Namespaces

using System;
using System.Data.SqlClient;
using System.IO;
using System.Xml;
using System.Xml.XPath;

#endregion

namespace Brametix.Global.Utilities.SqlDatabase
{
    public static class SqlDataReaderExtensions
    {
        public static bool GetBoolean(this SqlDataReader reader, int column, bool defaultValue)
        {
            // The extra default argument makes this overload distinct from the reader's own
            // GetBoolean; a non-NULL value still goes through the typed getter, which requires the
            // stored type to match.
            return !reader.IsDBNull(column) ? reader.GetBoolean(column) : defaultValue;
        }

        public static byte GetByte(this SqlDataReader reader, int column, byte defaultValue)
        {
            return !reader.IsDBNull(column) ? reader.GetByte(column) : defaultValue;
        }

        public static char GetChar(this SqlDataReader reader, int column, char defaultValue)
        {
            if (reader.IsDBNull(column)) { return defaultValue; }
            // The column is read as a string and only its first character is kept, so "XY" yields
            // 'X' and an empty string gives the default.
            string value = reader.GetString(column);
            return value.Length > 0 ? value[0] : defaultValue;
        }

        public static DateTime GetDateTime(this SqlDataReader reader, int column, DateTime defaultValue)
        {
            return !reader.IsDBNull(column) ? reader.GetDateTime(column) : defaultValue;
        }

        public static DateTime? GetNullableDateTime(this SqlDataReader reader, int column, DateTime? defaultValue)
        {
            // The cast to DateTime? gives both branches one type, so a non-NULL column gives a
            // value and NULL gives the default, which may itself be null.
            return !reader.IsDBNull(column) ? (DateTime?)reader.GetDateTime(column) : defaultValue;
        }

        public static decimal GetDecimal(this SqlDataReader reader, int column, decimal defaultValue)
        {
            return !reader.IsDBNull(column) ? reader.GetDecimal(column) : defaultValue;
        }

        public static decimal? GetNullableDecimal(this SqlDataReader reader, int column, decimal? defaultValue)
        {
            return !reader.IsDBNull(column) ? (decimal?)reader.GetDecimal(column) : defaultValue;
        }

        public static double GetDouble(this SqlDataReader reader, int column, double defaultValue)
        {
            return !reader.IsDBNull(column) ? reader.GetDouble(column) : defaultValue;
        }

        public static float GetFloat(this SqlDataReader reader, int column, float defaultValue)
        {
            return !reader.IsDBNull(column) ? reader.GetFloat(column) : defaultValue;
        }

        public static Guid GetGuid(this SqlDataReader reader, int column, Guid defaultValue)
        {
            return !reader.IsDBNull(column) ? reader.GetGuid(column) : defaultValue;
        }

        public static Int16 GetInt16(this SqlDataReader reader, int column, Int16 defaultValue)
        {
            return !reader.IsDBNull(column) ? reader.GetInt16(column) : defaultValue;
        }

        public static Int32 GetInt32(this SqlDataReader reader, int column, Int32 defaultValue)
        {
            return !reader.IsDBNull(column) ? reader.GetInt32(column) : defaultValue;
        }

        public static Int32? GetNullableInt32(this SqlDataReader reader, int column, Int32? defaultValue)
        {
            return !reader.IsDBNull(column) ? (Int32?)reader.GetInt32(column) : defaultValue;
        }

        public static Int64 GetInt64(this SqlDataReader reader, int column, Int64 defaultValue)
        {
            return !reader.IsDBNull(column) ? reader.GetInt64(column) : defaultValue;
        }

        public static string GetString(this SqlDataReader reader, int column, string defaultValue)
        {
            return !reader.IsDBNull(column) ? reader.GetString(column) : defaultValue;
        }

        public static T GetValue<T>(this SqlDataReader reader, int column)
        {
            // default(T) is null for reference and nullable types and zero-like for other value
            // types.
            return GetValue<T>(reader, column, default(T));
        }

        /// <summary>
        /// Non-enum values are unboxed directly, so T must match the column's runtime type: an int
        /// column read as long throws InvalidCastException.
        /// </summary>
        public static T GetValue<T>(this SqlDataReader reader, int column, T defaultValue)
        {
            // Check if NULL
            if (reader.IsDBNull(column)) { return defaultValue; }

            // Handle enums
            if (typeof(T).IsEnum)
            {
                // Get value
                var value = reader.GetValue(column);

                // See if value is int
                if (value is Int32)
                {
                    // An int column converts by number even if no member has that value; for
                    // example 2 becomes the member with value 2, or an unnamed value 2.
                    return (T)Enum.ToObject(typeof(T), (int)value);
                }

                // Other stored forms, such as a name string, parse case-insensitively, so "active"
                // matches a member named Active.
                return (T)Enum.Parse(typeof(T), value.ToString(), true);
            }

            // Ok, not enum, return value
            return (T)reader.GetValue(column);
        }

        /// <summary>
        /// A NULL column becomes an empty string, which both parsers reject with an XmlException.
        /// </summary>
        public static IXPathNavigable GetXml(this SqlDataReader reader, int column, bool readOnly)
        {
            // Get XML string
            string data = GetValue<string>(reader, column, string.Empty);

            // Check if read-only, if so use XPathDocument
            if (readOnly)
            {
                // Read-only requests use XPathDocument; its navigator stays usable after the
                // readers are disposed because the document holds the parsed data.
                using (var sReader = new StringReader(data))
                using (var xmlReader = XmlReader.Create(sReader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
                {
                    var document = new XPathDocument(xmlReader);
                    return document.CreateNavigator();
                }
            }

            // Otherwise use XmlDocument
            var xmlDoc = new XmlDocument();
            // With no resolver set, external references in the XML are not fetched.
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(data);
            // Unlike the read-only branch, this navigator sits over an XmlDocument and can edit
            // it.
            return xmlDoc.CreateNavigator();
        }
    }
}
