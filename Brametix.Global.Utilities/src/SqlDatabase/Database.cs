/*
 * Wraps ADO.NET SQL Server access: it builds stored-procedure and text commands, attaches typed
 * parameters, runs them through ExecuteDataTable, ExecuteDataSet, ExecuteReader, ExecuteScalar or
 * ExecuteNonQuery, and reads typed values back through the nested DataReader and Parameter
 * helpers. Each Execute method asks OpenConnection whether to use the command's own connection or
 * to create one through CreateConnection. It then passes the returned ConnectionCloseMode to
 * CloseConnection, so only what was opened gets closed and only what was created gets disposed.
 * CreateConnection may start Windows impersonation on the calling thread and holds it in
 * _impersonationContext until that connection closes or is disposed. Server errors become
 * LocalizableException through ExtractDatabaseError, and info messages numbered 50000 become
 * warnings that ExecuteNonQuery throws; concurrent calls on one instance share WarningMessage and
 * _impersonationContext.
 */
using System;
using System.Configuration;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Security.Principal;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Xml;
using System.Xml.XPath;

using Brametix.Global.Utilities.Exceptions;
using Brametix.Global.Utilities.Configuration.Authentication.Windows;
using Brametix.Global.Utilities.Configuration.Cache;
using Brametix.Global.Utilities.Configuration.Settings;
using Brametix.Global.Utilities.Configuration.Settings.Web;
using Brametix.Global.Utilities.Diagnostics;
using Brametix.Global.Utilities.IDs;
using Brametix.Global.Utilities.Misc;
using Brametix.Global.Utilities.Security;
using Brametix.Global.Utilities.Security.Credentials;

namespace Brametix.Global.Utilities.SqlDatabase
{
    /// <remarks>
    /// When Impersonation enabled and EDAMC website is running, database always uses its user impersonation credential identity defined in 
    /// EDAM Configurations even when we want to configure and run other website. To make EDAMC works with impersonation, EDAM Configurations
    /// must have correct identity of Impersonation user in EDAM Configurations. If the website #DomainName\$UserName$#' impersonation user is used in EDAM Configurations, then 
    /// EDAMC will always use the EDAM Configuration's identity to talk to database via ACD in impersonation mode. All proccesses all use the 
    /// same identity as impesonation user. If you wish DB is not impersonated and uses the identity set on ACD, just disable the impersonation 
    /// feature in EDAM Configurations to have DB use ACD identity.
    /// 
    /// In addition, make sure the EDAM Identity user used to connect to taretd database via in EDAM Configurations is set correctly
    /// 
    /// </remarks>
    public sealed class Database
    {
        #region Public Definitions / Declarations

        public const int MaxStringLen = 4000;
        #endregion

        #region Private Definitions / Declarations
        /// <summary>
        /// Separates the numeric message id from the rest of a server message in
        /// ExtractDatabaseError and RaiseWarningException; the text before the first '-' must parse
        /// as a UInt16 for the message to count as custom.
        /// </summary>
        private const string ErrorDelimiter = "-";
        /// <summary>
        /// Marks where the user-facing text starts: everything after the first ':' in the whole
        /// message becomes the LocalizableException text, e.g. "12-Orders:Locked" gives id 12 and
        /// text "Locked".
        /// </summary>
        private const string ErrorTerminator = ":";
        /// <summary>
        /// Configuration section name handed to Impersonation, which supplies the enabled flag and
        /// the domain, user name and password used to build the impersonation token.
        /// </summary>
        private const string _sectionName = "database";

        /// <summary>
        /// Holds the text of the last info message numbered 50000 seen on a connection from
        /// CreateConnection. ExecuteNonQuery clears it before running and throws if it is filled
        /// afterwards.
        /// </summary>
        private String WarningMessage = String.Empty;

        /// <summary>
        /// Stays null when the named connection string is not found, so connections from
        /// CreateConnection then have no connection string and fail on Open.
        /// </summary>
        private string _connectionString;
        /// <summary>
        /// Where ConfigurationProber found the connection string, or NotFound.
        /// </summary>
        private ConfigurationProber.ProbeLocation _probeLocation;

        /// <summary>
        /// Holds the impersonation begun by CreateConnection. While it is not null, further
        /// CreateConnection calls on this instance neither impersonate again nor attach the undo
        /// handlers to the new connection. connection_StateChange or connection_Disposed clears it.
        /// </summary>
        private WindowsImpersonationContext _impersonationContext;

        /// <summary>
        /// Created lazily by CheckImpersonationUser or CreateConnection and then reused by this
        /// instance.
        /// </summary>
        private Impersonation _impersonation;
        #endregion

        #region Constructor
        /// <summary>
        /// Uses the prober's default connection string name.
        /// </summary>
        public Database() : this(ConfigurationProber.DefaultConnectionStringName) { }
        public Database(string connectionStringName)
        {
            // Get the connection string and probe location given the name
            ConnectionStringSettings connectionSetting;
            // GetConnectionString reports the probe location and hands back the matching settings
            // entry through the out argument.
            _probeLocation = ConfigurationProber.GetConnectionString(connectionStringName, out connectionSetting);

            // Both checks are needed: only a found location with a non-null entry yields a
            // connection string.
            if (_probeLocation != ConfigurationProber.ProbeLocation.NotFound && connectionSetting != null)
            {
                _connectionString = connectionSetting.ConnectionString;
            }
        }
        #endregion

        #region Public Properties
        public string ConnectionString
        {
            get { return _connectionString; }
        }
        #endregion

        #region Internal Properties
        internal ConfigurationProber.ProbeLocation ProbeLocation
        {
            get { return _probeLocation; }
        }
        #endregion

        #region Public Methods
        public SqlCommand CreateCommand(string storedProcedureName)
        {
            // Every command made without an explicit timeout takes it from the
            // DB_DefaultCommandTimeout setting.
            return CreateCommand(storedProcedureName, (int)Settings.Current["DB_DefaultCommandTimeout"]);
        }
        public SqlCommand CreateCommand(string storedProcedureName, int commandTimeout)
        {
            // The command has no connection yet; the Execute methods supply one through
            // OpenConnection unless the caller sets Connection first.
            SqlCommand command = new SqlCommand
            {
                CommandType = CommandType.StoredProcedure,
                CommandText = storedProcedureName,
                CommandTimeout = commandTimeout
            };
            return command;
        }

        /// <remarks>
        /// Database connection access the database with the EDAM Identity user.
        /// 
        /// If you do not wish to use ACD's production pool in EDAM Configurations, always disable the impersonation's user name credentail on EDAM Configurations.
        /// </remarks>
        public SqlConnection CreateConnection()
        {
            // The connection is returned closed, while the impersonation below starts now, before
            // the caller opens it.
            SqlConnection connection = new SqlConnection(_connectionString);
            // Every connection made here reports info messages to connection_InfoMessage, which is
            // how ExecuteNonQuery sees warnings.
            connection.InfoMessage += new SqlInfoMessageEventHandler(connection_InfoMessage);
            bool impersonation;
            // The decision is cached under "ImpersonateDB" in the runtime cache. After the first
            // call CheckImpersonationUser is not consulted again, so a change of the configuration
            // is not picked up while the entry stays cached.
            if (!RuntimeCache.Current.TryGet("ImpersonateDB", out impersonation))
            {
                // Check once
                impersonation = CheckImpersonationUser();
                RuntimeCache.Current.Add("ImpersonateDB", impersonation);
            }

            // Impersonation is skipped when this instance already holds an active context, e.g.
            // when a second connection is created while the first is still open; that second
            // connection gets no StateChange or Disposed handler.
            if (impersonation && _impersonationContext == null)
            {
                // The token built from the configured domain, user name and password is cached
                // under "ImpersonationUser", so the credentials are turned into a token only once.
                ImpersonationToken token = RuntimeCache.Current.Get<ImpersonationToken>("ImpersonationUser");
                if (token == null)
                {
                    if (Object.Equals(_impersonation, null))
                    {
                        _impersonation = new Impersonation(_sectionName);
                    }
                    token = new ImpersonationToken(_impersonation.DomainName, _impersonation.UserName, _impersonation.Password);
                    RuntimeCache.Current.Add("ImpersonationUser", token);
                }

                // WindowsIdentity.Impersonate switches the calling thread to the token's identity
                // until Undo is called, so the later Open logs in under that identity when
                // integrated security is used.
                _impersonationContext = WindowsIdentity.Impersonate(token.GetTokenHandle());
                // The two handlers end the impersonation either when an opened connection closes
                // or when it is disposed, whichever comes first; each clears the field, so the
                // other then does nothing.
                connection.StateChange += new StateChangeEventHandler(connection_StateChange);   // Connection is of type SqlConnection and is often pooled so that connections are actually reused
                connection.Disposed += new EventHandler(connection_Disposed);
            }
            return connection;
        }
        /// <summary>
        /// Only the first error of the message batch is checked. Number 50000 is what SQL Server
        /// gives a message raised with text rather than a catalog message id, so only such messages
        /// are kept, and a later one overwrites an earlier one.
        /// </summary>
        private void connection_InfoMessage(object sender, SqlInfoMessageEventArgs e)
        {
            //Handle Warning messages
            if (e.Errors[0].Number == 50000)
            {
                WarningMessage = e.Errors[0].Message.Trim();
            }
        }
        /// <summary>
        /// Ends impersonation only on a change from Open to Closed. That happens when the caller or
        /// CloseConnection closes the connection, or when a reader opened with
        /// CommandBehavior.CloseConnection is closed.
        /// </summary>
        private void connection_StateChange(object sender, StateChangeEventArgs e)
        {
            if (_impersonationContext != null && e.OriginalState == ConnectionState.Open && e.CurrentState == ConnectionState.Closed)
            {
                _impersonationContext.Undo();
                _impersonationContext.Dispose();
                _impersonationContext = null;
            }
        }
        /// <summary>
        /// Covers a connection that is disposed without ever having been open, as when Open fails
        /// in OpenConnection, since no Open to Closed change is raised then.
        /// </summary>
        private void connection_Disposed(object sender, EventArgs e)
        {
            if (_impersonationContext != null)
            {
                _impersonationContext.Undo();
                _impersonationContext.Dispose();
                _impersonationContext = null;
            }
        }

        public SqlCommand CreateTextCommand(string commandText)
        {
            // Uses the same default timeout setting as CreateCommand.
            return CreateTextCommand(commandText, (int)Settings.Current["DB_DefaultCommandTimeout"]);
        }
        /// <summary>
        /// Builds a text command; like CreateCommand it has no connection until an Execute method
        /// assigns one.
        /// </summary>
        public SqlCommand CreateTextCommand(string commandText, int commandTimeout)
        {
            SqlCommand command = new SqlCommand
            {
                CommandType = CommandType.Text,
                CommandText = commandText,
                CommandTimeout = commandTimeout
            };
            return command;
        }

        public SqlParameter AddParameter<T>(SqlCommand command, string parameterName, T value)
        {
            // Defaults to an input parameter whose size is left to ADO.NET.
            return AddParameter<T>(command, parameterName, ParameterDirection.Input, value);
        }
        public SqlParameter AddParameter<T>(SqlCommand command, string parameterName, ParameterDirection direction, T value)
        {
            // -2 is a sentinel: it is below the -1 threshold checked in the full overload, so Size
            // is not set.
            return AddParameter<T>(command, parameterName, direction, value, -2);
        }
        /// <summary>
        /// Builds a parameter from a typed value, turning null into DBNull and nullable values into
        /// their underlying value. Size is applied only when it is -1 or more, where -1 is the
        /// ADO.NET size for MAX types.
        /// </summary>
        public SqlParameter AddParameter<T>(SqlCommand command, string parameterName, ParameterDirection direction, T value, int size)
        {
            // Making sure decimal value is valid or less than 13 digits long.
            if ((!Object.Equals(value, null)) && (!Object.Equals(value, DBNull.Value)) && (value.GetType() == typeof(decimal)) && (Convert.ToDecimal(value) > 792281625142643.00M))
                throw new InvalidOperationException("The decimal value is either invalid or is greater than 792281625142643.");

            // The check above runs on the boxed value, so it covers decimal? as well as decimal,
            // because a boxed nullable with a value reports the underlying type. Only values above
            // the bound throw; a negative decimal of any size passes.
            SqlParameter parameter = new SqlParameter();
            parameter.ParameterName = parameterName;
            parameter.Direction = direction;

            // For a value type T this is false unless T is nullable and has no value, so an int?
            // without a value becomes DBNull while a plain int 0 stays 0.
            if (value == null)
            {
                parameter.Value = DBNull.Value;
            }
            else if (MiscUtils.IsNullableType<T>())
            {
                NullableConverter converter = new NullableConverter(typeof(T));

                // Converting to the underlying type stores e.g. an int? holding 5 as the int 5.
                parameter.Value = converter.ConvertTo(value, converter.UnderlyingType);
            }
            else
            {
                parameter.Value = value;
            }

            // 0 and above set an explicit length (e.g. 50 for a string parameter) and -1 selects
            // the MAX size. Anything below, such as the -2 default, leaves Size for ADO.NET to
            // infer from the value.
            if (size >= -1)
            {
                parameter.Size = size;
            }
            // The parameter is returned so the caller can read an output value from it after
            // execution with the Parameter helpers.
            command.Parameters.Add(parameter);
            return parameter;
        }
        public SqlParameter AddParameter(SqlCommand command, string parameterName, ParameterDirection direction, DbType dbType)
        {
            return AddParameter(command, parameterName, direction, dbType, -2);
        }
        /// <summary>
        /// Declares a parameter by type only: its Value is left unset, and Size follows the same -1
        /// / -2 rule as the generic overload.
        /// </summary>
        public SqlParameter AddParameter(SqlCommand command, string parameterName, ParameterDirection direction, DbType dbType, int size)
        {
            SqlParameter parameter = new SqlParameter();
            parameter.ParameterName = parameterName;
            parameter.Direction = direction;
            parameter.DbType = dbType;
            if (size >= -1)
            {
                parameter.Size = size;
            }
            command.Parameters.Add(parameter);
            return parameter;
        }


        /// <summary>
        /// Fills one table named "Data" from the command's first result set.
        /// </summary>
        public DataTable ExecuteDataTable(SqlCommand command)
        {
            LogUtils.TraceMethodCall(command.CommandText + " :START");
            // Starts as NoAction, so that if OpenConnection throws before assigning,
            // CloseConnection in the handlers does nothing.
            ConnectionCloseMode closeMode = ConnectionCloseMode.NoAction;
            try
            {
                DataTable table = new DataTable("Data");

                SqlDataAdapter adapter = new SqlDataAdapter();
                adapter.SelectCommand = command;

                // The connection is opened here rather than by Fill, and Fill leaves a connection
                // it found open in that state, so the finally block decides whether to close it.
                closeMode = OpenConnection(command);

                adapter.Fill(table);
                return table;
            }
            catch (SqlException ex)
            {
                // On a SqlException the connection is released before the error is translated. The
                // finally block then runs CloseConnection again, which has no effect after
                // CloseAndDispose has cleared command.Connection and only closes an already closed
                // connection after CloseOnly.
                CloseConnection(command, closeMode);

                // ExtractDatabaseError returns either a LocalizableException or the original
                // SqlException itself.
                throw ExtractDatabaseError(ex);
            }
            finally
            {
                CloseConnection(command, closeMode);
                LogUtils.TraceMethodCall(command.CommandText + " :END");
            }
        }
        /// <summary>
        /// Follows the same flow as ExecuteDataTable, but every result set of the command becomes a
        /// table in a DataSet named "Data", with table names chosen by the adapter.
        /// </summary>
        public DataSet ExecuteDataSet(SqlCommand command)
        {
            LogUtils.TraceMethodCall(command.CommandText + " :START");
            ConnectionCloseMode closeMode = ConnectionCloseMode.NoAction;
            try
            {
                DataSet dataSet = new DataSet("Data");

                SqlDataAdapter adapter = new SqlDataAdapter();
                adapter.SelectCommand = command;

                closeMode = OpenConnection(command);

                adapter.Fill(dataSet);
                return dataSet;
            }
            catch (SqlException ex)
            {
                CloseConnection(command, closeMode);

                throw ExtractDatabaseError(ex);
            }
            finally
            {
                CloseConnection(command, closeMode);
                LogUtils.TraceMethodCall(command.CommandText + " :END");
            }
        }
        /// <summary>
        /// Returns an open reader, so unlike the other Execute methods there is no CloseConnection
        /// on success: the connection stays open until the caller closes the reader.
        /// </summary>
        public SqlDataReader ExecuteReader(SqlCommand command)
        {
            LogUtils.TraceMethodCall(command.CommandText + " :START");
            ConnectionCloseMode closeMode = ConnectionCloseMode.NoAction;
            try
            {
                closeMode = OpenConnection(command);
                // GetCommandBehavior adds CloseConnection whenever the connection was opened here,
                // so closing the reader closes the connection and ends impersonation through
                // connection_StateChange. A connection created here is closed that way but not
                // disposed.
                return command.ExecuteReader(GetCommandBehavior(closeMode));
            }
            catch (SqlException ex)
            {
                CloseConnection(command, closeMode);

                throw ExtractDatabaseError(ex);
            }
            catch
            {
                // Other exceptions also release the connection and are rethrown unchanged.
                CloseConnection(command, closeMode);

                throw;
            }
            finally
            {
                LogUtils.TraceMethodCall(command.CommandText + " :END");
            }
        }
        /// <summary>
        /// Works like ExecuteReader, with the caller's behaviour OR-ed with CloseConnection when
        /// the connection was opened here; e.g. passing SingleRow on a command without a connection
        /// yields SingleRow | CloseConnection.
        /// </summary>
        public SqlDataReader ExecuteReader(SqlCommand command, CommandBehavior behavior)
        {
            LogUtils.TraceMethodCall(command.CommandText + " :START");
            ConnectionCloseMode closeMode = ConnectionCloseMode.NoAction;
            try
            {
                closeMode = OpenConnection(command);
                return command.ExecuteReader(GetCommandBehavior(closeMode) | behavior);
            }
            catch (SqlException ex)
            {
                CloseConnection(command, closeMode);

                throw ExtractDatabaseError(ex);
            }
            catch
            {
                CloseConnection(command, closeMode);

                throw;
            }
            finally
            {
                LogUtils.TraceMethodCall(command.CommandText + " :END");
            }
        }
        /// <summary>
        /// Returns the first column of the first row, or null when there are no rows. The
        /// connection is released in finally before the caller sees the value.
        /// </summary>
        public object ExecuteScalar(SqlCommand command)
        {
            LogUtils.TraceMethodCall(command.CommandText + " :START");
            ConnectionCloseMode closeMode = ConnectionCloseMode.NoAction;
            try
            {
                closeMode = OpenConnection(command);
                return command.ExecuteScalar();
            }
            catch (SqlException ex)
            {
                CloseConnection(command, closeMode);

                throw ExtractDatabaseError(ex);
            }
            finally
            {
                CloseConnection(command, closeMode);
                LogUtils.TraceMethodCall(command.CommandText + " :END");
            }
        }
        /// <summary>
        /// Runs the command and returns the affected row count. If the server sent a 50000 info
        /// message during execution, a warning exception is thrown instead and the row count is not
        /// returned.
        /// </summary>
        public int ExecuteNonQuery(SqlCommand command)
        {
            LogUtils.TraceMethodCall(command.CommandText + " :START");
            ConnectionCloseMode closeMode = ConnectionCloseMode.NoAction;
            try
            {
                closeMode = OpenConnection(command);

                // WarningMessage is filled by connection_InfoMessage while the command runs, so
                // only a warning of this command is raised here.
                WarningMessage = String.Empty;
                int returnValue = command.ExecuteNonQuery();
                // Trim means a whitespace-only message counts as no warning; the handler already
                // trims, so this also guards the empty default.
                if(!String.IsNullOrEmpty(WarningMessage.Trim()))
                {
                    // A warning without an id is raised as it came.
                    Exception warning = new Exception(WarningMessage);
                    // The command has already run on the server when this is thrown; e.g. a
                    // message "7-Note:Check totals" throws a LocalizableException with id 7 and
                    // text "Check totals".
                    throw (RaiseWarningException(warning) ?? warning);
                }
                return returnValue;
            }
            catch (SqlException ex)
            {
                CloseConnection(command, closeMode);
                throw ExtractDatabaseError(ex);
            }
            catch (Exception ex)
            {
                // The warning thrown above lands here too, so it also releases the connection
                // before leaving.
                CloseConnection(command, closeMode);
                throw ex;
            }
            finally
            {
                // Runs after every path; calling it again after the handlers above is harmless for
                // the reasons given in ExecuteDataTable.
                CloseConnection(command, closeMode);
                LogUtils.TraceMethodCall(command.CommandText + " :END");
            }
        }

        /// <summary>
        /// Only supported with SqlCommand
        /// </summary>
        public void DeriveParameters(SqlCommand command)
        {
            // Only a null command is rejected here, with the message shown.
            if (command == null) throw new InvalidOperationException("Only supported with SqlCommand.");

            ConnectionCloseMode closeMode = ConnectionCloseMode.NoAction;

            try
            {
                // SqlCommandBuilder.DeriveParameters asks the server for the stored procedure's
                // parameters and needs an open connection. One is opened for the call and released
                // in finally, and a SqlException is not translated here.
                closeMode = OpenConnection(command);
                SqlCommandBuilder.DeriveParameters(command);
            }
            finally
            {
                CloseConnection(command, closeMode);
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Decides who owns the connection. An open caller connection is left alone (NoAction), a
        /// closed caller connection is opened and later only closed (CloseOnly), and a missing
        /// connection is created here and later disposed (CloseAndDispose).
        /// </summary>
        private ConnectionCloseMode OpenConnection(SqlCommand command)
        {
            // Conditional open and close connection for one statement commands.
            if (command.Connection != null)
            {
                // The connection is owned and managed elsewhere...
                if (command.Connection.State == ConnectionState.Open) return ConnectionCloseMode.NoAction;
                command.Connection.Open();
                return ConnectionCloseMode.CloseOnly;
            }


            // No connection was provided, a local connection will be created for the duration of the command
            command.Connection = CreateConnection();
            try
            {
                // Open runs under any impersonation CreateConnection began.
                command.Connection.Open();
            }
            catch
            {
                // Disposing the connection also ends the impersonation that CreateConnection began.
                CloseConnection(command, ConnectionCloseMode.CloseAndDispose);
                throw;
            }
            return ConnectionCloseMode.CloseAndDispose;
        }
        /// <summary>
        /// // Check db error message returned for a custom error and return an exception to be displayed to user.
        /// </summary>
        private Exception ExtractDatabaseError(SqlException ex)
        {
            // Turns a server error into a LocalizableException. A custom message of the form
            // id-...:text takes priority, then deadlock number 1205 and constraint conflict number
            // 547; anything else comes back as the original SqlException.
            UInt16 messageId = 0;
            Exception localizableException = ex;
            int pos = ex.Message.IndexOf(ErrorDelimiter);
            // The id is everything before the first '-', so it must fit a UInt16; e.g.
            // "70000-X:Y", or a message with no '-', fails the parse and falls through to the
            // number checks.
            if (pos > -1 && UInt16.TryParse(ex.Message.Substring(0, pos), out messageId))
            {
                String exceptionMessage = String.Empty;
                // The ':' is searched from the start of the message, not after the '-'. Without
                // one the text stays empty, e.g. "12-Locked" gives id 12 and empty text.
                int terminator = ex.Message.IndexOf(ErrorTerminator);
                if (terminator > -1)
                {
                    exceptionMessage = ex.Message.Substring(terminator + 1, ex.Message.Length - (terminator + 1));
                }

                // This branch keeps no inner exception, unlike the two below.
                localizableException = new LocalizableException(messageId, exceptionMessage);
            }
            else if (ex.Number == 1205)
            {
                // Deadlock exception
                UInt16 id = (UInt16)ex.Number;
                // The deadlock number itself is used as the message id; 1205 fits a UInt16.
                localizableException = new LocalizableException(id, ex.Message, ex);
            }
            else if (ex.Number == 547)
            {
                // SQL foreign key violation exception
                UInt16 id = 3300;
                // Number 547 is mapped to the fixed message id 3300, with the server text and the
                // original exception kept inside.
                localizableException = new LocalizableException(id, ex.Message, ex);
            }

            return localizableException;
        }

        /// <summary>
        /// Check db warning message returned for a custom error and return an exception to be displayed to user
        /// </summary>
        private LocalizableException RaiseWarningException(Exception ex)
        {
            // Parses the same way as ExtractDatabaseError, but builds the exception with the extra
            // true argument. It returns null when the message has no parsable id, leaving
            // ExecuteNonQuery to throw the plain warning.
            UInt16 messageId = 0;
            LocalizableException localizableException = null;
            int pos = ex.Message.IndexOf(ErrorDelimiter);
            if (pos > -1 && UInt16.TryParse(ex.Message.Substring(0, pos), out messageId))
            {
                String exceptionMessage = String.Empty;
                int terminator = ex.Message.IndexOf(ErrorTerminator);
                if (terminator > -1)
                {
                    exceptionMessage = ex.Message.Substring(terminator + 1, ex.Message.Length - (terminator + 1));
                }

                localizableException = new LocalizableException(messageId, exceptionMessage, true);
            }

            return localizableException;
        }

        /// <summary>
        /// Releases a connection according to the mode OpenConnection returned; NoAction, or a
        /// command whose connection is already null, leaves things untouched.
        /// </summary>
        private void CloseConnection(SqlCommand command, ConnectionCloseMode closeMode)
        {
            if (command.Connection != null)
            {
                if (closeMode == ConnectionCloseMode.CloseOnly)
                {
                    command.Connection.Close();
                }
                else if (closeMode == ConnectionCloseMode.CloseAndDispose)
                {
                    SqlConnection connection = command.Connection;
                    // The command's Connection is cleared before disposal so that a second
                    // CloseConnection call finds null and stops, and the command does not keep a
                    // disposed connection.
                    command.Connection = null;
                    connection.Dispose();
                }
            }
        }
        /// <summary>
        /// Any failure reading the impersonation configuration counts as disabled, so connections
        /// are then made without impersonation; CreateConnection caches that false.
        /// </summary>
        private bool CheckImpersonationUser()
        {
            try
            {
                if (Object.Equals(_impersonation, null))
                {
                    _impersonation = new Impersonation(_sectionName);
                }

                return _impersonation.IsEnabled();
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Readers are returned open, so their Execute method cannot close the connection; any
        /// connection opened here is handed to the reader to close. A caller's already open
        /// connection gets Default and stays open.
        /// </summary>
        private static CommandBehavior GetCommandBehavior(ConnectionCloseMode mode)
        {
            return mode != ConnectionCloseMode.NoAction ? CommandBehavior.CloseConnection : CommandBehavior.Default;
        }
        #endregion

        #region Sub-Classes
        /// <summary>
        /// Typed readers for one column of the current row. Each returns the given default, or a
        /// type-specific zero value, when the column is DBNull, and otherwise calls the matching
        /// typed getter, which throws InvalidCastException when the column's type does not match,
        /// e.g. GetInt32 on a bigint column.
        /// </summary>
        public static class DataReader
        {
            #region Public Methods
            public static bool GetBoolean(SqlDataReader reader, int column)
            {
                return GetBoolean(reader, column, false);
            }
            public static bool GetBoolean(SqlDataReader reader, int column, bool defaultValue)
            {
                return reader.IsDBNull(column) ? defaultValue : reader.GetBoolean(column);
            }
            public static byte GetByte(SqlDataReader reader, int column)
            {
                return GetByte(reader, column, 0);
            }
            public static byte GetByte(SqlDataReader reader, int column, byte defaultValue)
            {
                return reader.IsDBNull(column) ? defaultValue : reader.GetByte(column);
            }
            public static char GetChar(SqlDataReader reader, int column)
            {
                return GetChar(reader, column, '\0');
            }
            public static char GetChar(SqlDataReader reader, int column, char defaultValue)
            {
                // Delegates the null handling to the SqlDataReaderExtensions helper.
                return SqlDataReaderExtensions.GetChar(reader, column, defaultValue);
            }
            public static DateTime GetDateTime(SqlDataReader reader, int column)
            {
                // DateTime.MinValue stands for a null date.
                return GetDateTime(reader, column, DateTime.MinValue);
            }
            public static DateTime GetDateTime(SqlDataReader reader, int column, DateTime defaultValue)
            {
                return reader.IsDBNull(column) ? defaultValue : reader.GetDateTime(column);
            }
            public static decimal GetDecimal(SqlDataReader reader, int column)
            {
                return GetDecimal(reader, column, 0.0m);
            }
            public static decimal GetDecimal(SqlDataReader reader, int column, decimal defaultValue)
            {
                return reader.IsDBNull(column) ? defaultValue : reader.GetDecimal(column);
            }
            public static double GetDouble(SqlDataReader reader, int column)
            {
                return GetDouble(reader, column, 0.0);
            }
            public static double GetDouble(SqlDataReader reader, int column, double defaultValue)
            {
                return reader.IsDBNull(column) ? defaultValue : reader.GetDouble(column);
            }
            public static float GetFloat(SqlDataReader reader, int column)
            {
                return GetFloat(reader, column, 0f);
            }
            public static float GetFloat(SqlDataReader reader, int column, float defaultValue)
            {
                return reader.IsDBNull(column) ? defaultValue : reader.GetFloat(column);
            }
            public static Guid GetGuid(SqlDataReader reader, int column)
            {
                return GetGuid(reader, column, Guid.Empty);
            }
            public static Guid GetGuid(SqlDataReader reader, int column, Guid defaultValue)
            {
                return reader.IsDBNull(column) ? defaultValue : reader.GetGuid(column);
            }
            public static short GetInt16(SqlDataReader reader, int column)
            {
                return GetInt16(reader, column, 0);
            }
            public static short GetInt16(SqlDataReader reader, int column, short defaultValue)
            {
                return reader.IsDBNull(column) ? defaultValue : reader.GetInt16(column);
            }
            public static int GetInt32(SqlDataReader reader, int column)
            {
                return GetInt32(reader, column, 0);
            }
            public static int GetInt32(SqlDataReader reader, int column, int defaultValue)
            {
                return reader.IsDBNull(column) ? defaultValue : reader.GetInt32(column);
            }
            public static long GetInt64(SqlDataReader reader, int column)
            {
                return GetInt64(reader, column, 0);
            }
            public static long GetInt64(SqlDataReader reader, int column, long defaultValue)
            {
                return reader.IsDBNull(column) ? defaultValue : reader.GetInt64(column);
            }
            public static ElvabexID GetElvabexID(SqlDataReader reader, int column)
            {
                return GetElvabexID(reader, column, ElvabexID.Empty);
            }
            public static ElvabexID GetElvabexID(SqlDataReader reader, int column, ElvabexID defaultValue)
            {
                ElvabexID value = defaultValue;
                if (!reader.IsDBNull(column))
                {
                    // The column must be an int. The value is then converted explicitly to ElvabexID.
                    value = (ElvabexID)reader.GetInt32(column);
                }
                return value;
            }
            public static string GetString(SqlDataReader reader, int column)
            {
                return GetString(reader, column, String.Empty);
            }
            public static string GetString(SqlDataReader reader, int column, string defaultValue)
            {
                return reader.IsDBNull(column) ? defaultValue : reader.GetString(column);
            }
            /// <summary>
            /// default(T) is null for reference and nullable types and zero for other value types.
            /// </summary>
            public static T GetValue<T>(SqlDataReader reader, int column)
            {
                return GetValue<T>(reader, column, default(T));
            }
            /// <summary>
            /// Enums may be stored either as int or as text. Other types are unboxed, so T must
            /// match the column's CLR type exactly or be its nullable form; e.g. an int column read
            /// as long throws InvalidCastException.
            /// </summary>
            public static T GetValue<T>(SqlDataReader reader, int column, T defaultValue)
            {
                if (reader.IsDBNull(column)) return defaultValue;
                
                if (typeof(T).IsEnum)
                {
                    object value = reader.GetValue(column);
                    // A value that is not an int, such as a tinyint read as byte or a string, goes
                    // through ToString and a case-insensitive Enum.Parse. That matches "active" to
                    // a member named Active and also accepts numeric text such as "3".
                    if (value is int) 
                        return (T)Enum.ToObject(typeof(T), (int)value);
                    else
                        return (T)Enum.Parse(typeof(T), value.ToString(), true);
                }

                return (T)reader.GetValue(column);
            }
            /// <summary>
            /// A single int column becomes a VStratID; VStratID.New is returned when it is null.
            /// </summary>
            public static VStratID GetVStratID(SqlDataReader reader, int idColumn)
            {
                return GetVStratID(reader, idColumn, VStratID.New);
            }
            public static VStratID GetVStratID(SqlDataReader reader, int idColumn, VStratID defaultValue)
            {
                if (!reader.IsDBNull(idColumn))
                {
                    return new VStratID(reader.GetInt32(idColumn));
                }
                return defaultValue;
            }
            public static VStratID GetVStratID(SqlDataReader reader, int sidColumn, int idColumn)
            {
                return GetVStratID(reader, sidColumn, idColumn, VStratID.New);
            }
            /// <summary>
            /// A null in either column returns the default, so a half-filled pair is never turned
            /// into an id.
            /// </summary>
            public static VStratID GetVStratID(SqlDataReader reader, int sidColumn, int idColumn, VStratID defaultValue)
            {
                if (reader.IsDBNull(sidColumn) || reader.IsDBNull(idColumn)) return defaultValue;

                return new VStratID(reader.GetInt32(sidColumn), reader.GetInt32(idColumn));
            }
            public static VStratID GetVStratID(SqlDataReader reader, int sidColumn, int idColumn, int uniqueIDColumn)
            {
                return GetVStratID(reader, sidColumn, idColumn, uniqueIDColumn, VStratID.New);
            }
            /// <summary>
            /// All three columns must be non-null; the third is read as a Guid.
            /// </summary>
            public static VStratID GetVStratID(SqlDataReader reader, int sidColumn, int idColumn, int uniqueIDColumn, VStratID defaultValue)
            {
                if (reader.IsDBNull(sidColumn) || reader.IsDBNull(idColumn) || reader.IsDBNull(uniqueIDColumn)) return defaultValue;

                return new VStratID(reader.GetInt32(sidColumn), reader.GetInt32(idColumn), reader.GetGuid(uniqueIDColumn));
            }
            public static VStratID GetVStratID(SqlDataReader reader, bool uniqueID, int uniqueIDColumn)
            {
                return GetVStratID(reader, uniqueID, uniqueIDColumn, VStratID.New);
            }
            public static VStratID GetVStratID(SqlDataReader reader, bool uniqueID, int uniqueIDColumn, VStratID defaultValue)
            {
                if (reader.IsDBNull(uniqueIDColumn)) return defaultValue;

                return new VStratID(reader.GetGuid(uniqueIDColumn));
            }
            /// <summary>
            /// Defaults to a read-only XPathDocument navigator.
            /// </summary>
            public static IXPathNavigable GetXml(SqlDataReader reader, int column)
            {
                return GetXml(reader, column, true);
            }
            public static IXPathNavigable GetXml(SqlDataReader reader, int column, bool readOnly)
            {
                // GetString turns a null column into an empty string, which neither parser
                // accepts, so a null XML column throws XmlException instead of returning null.
                string xmlValue = GetString(reader, column);

                // XPathDocument loads the whole text before the reader is disposed, so the
                // returned navigator stays usable; it cannot be edited.
                if (readOnly)
                {
                    using (StringReader input = new StringReader(xmlValue))
                    {
                        XPathDocument doc = new XPathDocument(input);
                        return doc.CreateNavigator();
                    }
                }
                else
                {
                    // An XmlDocument navigator allows edits, at the cost of building the full DOM.
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(xmlValue);
                    return doc.CreateNavigator();
                }
            }
            #endregion
        }

        /// <summary>
        /// Typed readers for parameter values after execution. IsDBNull treats both null and DBNull
        /// as missing, and present values go through Convert, so any convertible type is accepted:
        /// GetInt32 on a parameter holding the string "42" returns 42, unlike the strict DataReader
        /// getters.
        /// </summary>
        public static class Parameter
        {
            #region Public Methods
            public static bool GetBoolean(SqlParameter parameter)
            {
                return GetBoolean(parameter, false);
            }
            public static bool GetBoolean(SqlParameter parameter, bool defaultValue)
            {
                return IsDBNull(parameter) ? defaultValue : Convert.ToBoolean(parameter.Value);
            }
            public static byte GetByte(SqlParameter parameter)
            {
                return GetByte(parameter, 0);
            }
            public static byte GetByte(SqlParameter parameter, byte defaultValue)
            {
                return IsDBNull(parameter) ? defaultValue : Convert.ToByte(parameter.Value);
            }
            public static char GetChar(SqlParameter parameter)
            {
                return GetChar(parameter, '\0');
            }
            public static char GetChar(SqlParameter parameter, char defaultValue)
            {
                return IsDBNull(parameter) ? defaultValue : Convert.ToChar(parameter.Value);
            }
            public static DateTime GetDateTime(SqlParameter parameter)
            {
                return GetDateTime(parameter, DateTime.MinValue);
            }
            public static DateTime GetDateTime(SqlParameter parameter, DateTime defaultValue)
            {
                // Convert.ToDateTime parses string values with the current culture.
                return IsDBNull(parameter) ? defaultValue : Convert.ToDateTime(parameter.Value);
            }
            public static decimal GetDecimal(SqlParameter parameter)
            {
                return GetDecimal(parameter, 0.0m);
            }
            public static decimal GetDecimal(SqlParameter parameter, decimal defaultValue)
            {
                return IsDBNull(parameter) ? defaultValue : Convert.ToDecimal(parameter.Value);
            }
            public static double GetDouble(SqlParameter parameter)
            {
                return GetDouble(parameter, 0.0);
            }
            public static double GetDouble(SqlParameter parameter, double defaultValue)
            {
                return IsDBNull(parameter) ? defaultValue : Convert.ToDouble(parameter.Value);
            }
            public static float GetFloat(SqlParameter parameter)
            {
                return GetFloat(parameter, 0f);
            }
            public static float GetFloat(SqlParameter parameter, float defaultValue)
            {
                return IsDBNull(parameter) ? defaultValue : Convert.ToSingle(parameter.Value);
            }
            public static Guid GetGuid(SqlParameter parameter)
            {
                return GetGuid(parameter, Guid.Empty);
            }
            /// <summary>
            /// A Guid value is returned as is; anything else is parsed from its text, so a
            /// malformed string throws FormatException.
            /// </summary>
            public static Guid GetGuid(SqlParameter parameter, Guid defaultValue)
            {
                if (IsDBNull(parameter))
                {
                    return defaultValue;
                }
                else if (parameter.Value is Guid)
                {
                    return (Guid)parameter.Value;
                }

                return new Guid(parameter.Value.ToString());
            }
            public static short GetInt16(SqlParameter parameter)
            {
                return GetInt16(parameter, 0);
            }
            public static short GetInt16(SqlParameter parameter, short defaultValue)
            {
                return IsDBNull(parameter) ? defaultValue : Convert.ToInt16(parameter.Value);
            }
            public static int GetInt32(SqlParameter parameter)
            {
                return GetInt32(parameter, 0);
            }
            public static int GetInt32(SqlParameter parameter, int defaultValue)
            {
                return IsDBNull(parameter) ? defaultValue : Convert.ToInt32(parameter.Value);
            }
            public static long GetInt64(SqlParameter parameter)
            {
                return GetInt64(parameter, 0);
            }
            public static long GetInt64(SqlParameter parameter, long defaultValue)
            {
                return IsDBNull(parameter) ? defaultValue : Convert.ToInt64(parameter.Value);
            }
            public static ElvabexID GetElvabexID(SqlParameter parameter)
            {
                return GetElvabexID(parameter, ElvabexID.Empty);
            }
            public static ElvabexID GetElvabexID(SqlParameter parameter, ElvabexID defaultValue)
            {
                ElvabexID value = defaultValue;
                if (!IsDBNull(parameter))
                {
                    value = (ElvabexID)Convert.ToInt32(parameter.Value);
                }
                return value;
            }
            public static string GetString(SqlParameter parameter)
            {
                return GetString(parameter, String.Empty);
            }
            public static string GetString(SqlParameter parameter, string defaultValue)
            {
                // Any non-null value is turned into text, e.g. an int 5 becomes "5".
                return IsDBNull(parameter) ? defaultValue : parameter.Value.ToString();
            }
            public static T GetValue<T>(SqlParameter parameter)
            {
                return GetValue<T>(parameter, default(T));
            }
            /// <summary>
            /// Handles enums the same way as DataReader.GetValue. Non-enum values are unboxed
            /// without Convert, so T must match the stored type.
            /// </summary>
            public static T GetValue<T>(SqlParameter parameter, T defaultValue)
            {
                if (IsDBNull(parameter)) return defaultValue;

                if (typeof(T).IsEnum)
                {
                    if (parameter.Value is int)
                        return (T)Enum.ToObject(typeof(T), (int)parameter.Value);
                    else
                        return (T)Enum.Parse(typeof(T), parameter.Value.ToString(), true);
                }

                return (T)parameter.Value;
            }
            public static VStratID GetVStratID(SqlParameter parameter)
            {
                return GetVStratID(parameter, VStratID.New);
            }
            public static VStratID GetVStratID(SqlParameter parameter, VStratID defaultValue)
            {
                // The value is converted with Convert.ToInt32 before the id is built.
                return IsDBNull(parameter) ? defaultValue : new VStratID(Convert.ToInt32(parameter.Value));
            }
            public static VStratID GetVStratID(SqlParameter sidParameter, SqlParameter idParameter)
            {
                return GetVStratID(sidParameter, idParameter, VStratID.New);
            }
            public static VStratID GetVStratID(SqlParameter sidParameter, SqlParameter idParameter, VStratID defaultValue)
            {
                if (IsDBNull(sidParameter) || IsDBNull(idParameter)) return defaultValue;

                return new VStratID(Convert.ToInt32(sidParameter.Value), Convert.ToInt32(idParameter.Value));
            }
            public static VStratID GetVStratID(SqlParameter sidParameter, SqlParameter idParameter, SqlParameter uniqueIDParameter)
            {
                return GetVStratID(sidParameter, idParameter, uniqueIDParameter, VStratID.New);
            }
            /// <summary>
            /// All three parameters must hold values; the third is parsed from its text as a Guid.
            /// </summary>
            public static VStratID GetVStratID(SqlParameter sidParameter, SqlParameter idParameter, SqlParameter uniqueIDParameter, VStratID defaultValue)
            {
                if (IsDBNull(sidParameter) || IsDBNull(idParameter) || IsDBNull(uniqueIDParameter)) return defaultValue;

                return new VStratID(Convert.ToInt32(sidParameter.Value), Convert.ToInt32(idParameter.Value), new Guid(uniqueIDParameter.Value.ToString()));
            }
            public static VStratID GetVStratID(bool uniqueID, SqlParameter uniqueIDParameter)
            {
                return GetVStratID(uniqueID, uniqueIDParameter, VStratID.New);
            }
            public static VStratID GetVStratID(bool uniqueID, SqlParameter uniqueIDParameter, VStratID defaultValue)
            {
                if (IsDBNull(uniqueIDParameter)) return defaultValue;

                return new VStratID(new Guid(uniqueIDParameter.Value.ToString()));
            }
            public static IXPathNavigable GetXml(SqlParameter parameter)
            {
                return GetXml(parameter, true);
            }
            /// <summary>
            /// Behaves like DataReader.GetXml, including the XmlException for a null value.
            /// </summary>
            public static IXPathNavigable GetXml(SqlParameter parameter, bool readOnly)
            {
                string xmlValue = GetString(parameter);

                if (readOnly)
                {
                    using (StringReader input = new StringReader(xmlValue))
                    {
                        XPathDocument doc = new XPathDocument(input);
                        return doc.CreateNavigator();
                    }
                }
                else
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(xmlValue);
                    return doc.CreateNavigator();
                }
            }
            /// <summary>
            /// A parameter whose Value was never set counts as null too.
            /// </summary>
            public static bool IsDBNull(SqlParameter parameter)
            {
                return (parameter.Value == null || parameter.Value == DBNull.Value);
            }
            #endregion
        }
        #endregion

        #region Command Enums
        /// <summary>
        /// Tells CloseConnection what OpenConnection did to the connection, so cleanup matches
        /// ownership.
        /// </summary>
        private enum ConnectionCloseMode
        {
            /// <summary>
            /// The caller's connection was already open; leave it open.
            /// </summary>
            NoAction = 0,
            /// <summary>
            /// The caller's connection was opened here; close it but keep it attached.
            /// </summary>
            CloseOnly = 1,
            /// <summary>
            /// The connection was created here; detach and dispose it, which also ends
            /// impersonation through connection_Disposed.
            /// </summary>
            CloseAndDispose = 2
        }
        #endregion

    }
}
