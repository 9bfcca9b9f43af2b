#region Namespaces

using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Text;

#endregion

namespace Brametix.Global.Utilities.SqlDatabase
{
    public static class SqlCommandExtensions
    {
        #region Constants

        /// <summary>
        /// Vertical tab is stripped from string values before they are sent.
        /// </summary>
        private const string verticalTab = "\x0B";

        #endregion

        #region Public Methods

        /// <summary>
        /// Adds an input parameter whose value is typed by T; a null value becomes DBNull so the
        /// parameter is still sent.
        /// </summary>
        public static SqlParameter AddParameter<T>(
            this SqlCommand command,
            string parameterName,
            T value,
            ParameterDirection direction = ParameterDirection.Input,
            int? size = null)
        {
            // Check parameters
            if (command == null) { throw new ArgumentNullException("command"); }
            // A name that is empty or only whitespace counts as missing.
            if (string.IsNullOrEmpty(parameterName) ||
                string.IsNullOrEmpty(parameterName.Trim())) { throw new ArgumentNullException("parameterName"); }

            // Ok, create new SQL parameter
            var parameter = new SqlParameter();
            parameter.ParameterName = parameterName;
            parameter.Direction = direction;

            // Check value
            if (value == null)
            {
                parameter.Value = DBNull.Value;
            }
            else
            {
                // Handle nullables
                Type type = typeof(T);
                if (type.IsGenericType && type.GetGenericTypeDefinition().Equals(typeof(Nullable<>)))
                {
                    // Unwraps a Nullable<T> to its underlying type so the provider sees, for
                    // example, an int rather than an int?.
                    var converter = new System.ComponentModel.NullableConverter(typeof(T));
                    parameter.Value = converter.ConvertTo(value, converter.UnderlyingType);
                }
                // Handle strings and remove vertical tabs
                else if (value != null && type == typeof(string))
                {
                    var valueBuilder = new StringBuilder(value.ToString());
                    valueBuilder.Replace(verticalTab, string.Empty);
                    // Example: "a\vb" is sent as "ab".
                    parameter.Value = valueBuilder.ToString();
                }
                else
                {
                    parameter.Value = value;
                }
            }

            // Set size
            if (size != null)
            {
                // Size is left to the provider unless given, so variable-length values are not cut
                // short by default.
                parameter.Size = size.Value;
            }

            // Add parameter, return
            command.Parameters.Add(parameter);
            return parameter;
        }

        /// <summary>
        /// Adds a parameter with no value, by default a string output parameter, for reading
        /// results back after execution.
        /// </summary>
        public static SqlParameter AddParameter(
            this SqlCommand command,
            string parameterName,
            DbType dbType = DbType.String,
            ParameterDirection direction = ParameterDirection.Output,
            int? size = null)
        {
            // Check parameters
            if (command == null) { throw new ArgumentNullException("command"); }
            if (string.IsNullOrEmpty(parameterName) ||
                string.IsNullOrEmpty(parameterName.Trim())) { throw new ArgumentNullException("parameterName"); }

            // Ok, create new SQL parameter
            var parameter = new SqlParameter();
            parameter.ParameterName = parameterName;
            parameter.Direction = direction;
            parameter.DbType = dbType;

            // Set defaults (for now)
            if (parameter.DbType == DbType.Decimal)
            {
                // Without an explicit precision and scale, a decimal output is returned rounded;
                // 29 and 14 leave 15 digits before the point and 14 after.
                parameter.Precision = 29;
                parameter.Scale = 14;
            }

            // Set size
            if (size != null)
            {
                parameter.Size = size.Value;
            }

            // Add parameter, return
            command.Parameters.Add(parameter);
            return parameter;
        }

        /// <summary>
        /// Adds a table-valued parameter; only a DataTable or a DbDataReader is accepted as the row
        /// source.
        /// </summary>
        public static SqlParameter AddTableParameter(
            this SqlCommand command,
            string parameterName,
            object value)
        {
            // Check parameters
            if (command == null) { throw new ArgumentNullException("command"); }
            if (string.IsNullOrEmpty(parameterName) ||
                string.IsNullOrEmpty(parameterName.Trim())) { throw new ArgumentNullException("parameterName"); }
            if (value == null) { throw new ArgumentNullException("value"); }

            // Check value, DataTable or DbDataReader
            if (!(value is DataTable) && !(value is DbDataReader)) { throw new InvalidOperationException("Value must be DataTable or DbDataReader."); }

            // Ok, create new SQL parameter
            var parameter = new SqlParameter();
            parameter.ParameterName = parameterName;
            // Structured marks the value as a table-valued parameter.
            parameter.SqlDbType = SqlDbType.Structured;
            parameter.Direction = ParameterDirection.Input; // For table-valued parameters, always use Input
            parameter.Value = value;

            // Add parameter, return
            command.Parameters.Add(parameter);
            return parameter;
        }

        /// <summary>
        /// A consolidated call to the SqlDataAdapter's Fill method to return one or more result sets as a DataSet.
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public static DataSet ExecuteDataSet(this SqlCommand command)
        {
            // Fill adds one table per result set returned by the command.
            var data = new DataSet("Data");

            // Enclose in using clause
            using (var adapter = new SqlDataAdapter())
            {
                // Load data into table
                adapter.SelectCommand = command;
                // Fill opens and closes the connection itself if it is closed, and leaves an open
                // connection open.
                adapter.Fill(data);
            }

            return data;
        }

        /// <summary>
        /// A consolidated call to the SqlDataAdapter's Fill method to return a single DataTable objects.
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public static DataTable ExecuteDataTable(this SqlCommand command)
        {
            var data = new DataTable("Data");

            // Encase in using clause
            using (var adapter = new SqlDataAdapter())
            {
                // Load data into table
                adapter.SelectCommand = command;
                // Only the first result set is loaded into the table.
                adapter.Fill(data);
            }

            return data;
        }

        #endregion
    }
}
