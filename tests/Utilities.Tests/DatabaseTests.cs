#pragma warning disable 618
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;

using Brametix.Global.Utilities.Exceptions;
using Brametix.Global.Utilities.SqlDatabase;
using Xunit;

namespace Utilities.Tests
{
    public class DatabaseTests
    {
        public DatabaseTests()
        {
            // Ensure has an empty body; calling it runs TestEnvironment's static constructor once,
            // deleting the log folder before any Database code can write there.
            TestEnvironment.Ensure();
        }

        [Fact]
        public void CommandsAndParametersAreBuiltOffline()
        {
            Database database = new Database();
            SqlCommand command = database.CreateCommand("usp_GetProject");

            database.AddParameter<int?>(command, "@ProjectID", 5);
            // A null string value is expected to be stored as DBNull.Value, as the assertion below
            // checks, while the nullable int 5 keeps its value.
            database.AddParameter<string>(command, "@Name", null);
            database.AddParameter(command, "@Total", ParameterDirection.Output, DbType.Int32);

            Assert.Equal(CommandType.StoredProcedure, command.CommandType);
            // The helper is expected to give new commands a 45-second timeout without being asked.
            Assert.Equal(45, command.CommandTimeout);
            Assert.Equal(5, command.Parameters["@ProjectID"].Value);
            Assert.Equal(DBNull.Value, command.Parameters["@Name"].Value);
            Assert.Contains("Initial Catalog=Elvabex", database.ConnectionString);
            // A decimal of 10^15 is expected to be rejected with InvalidOperationException rather
            // than added as a parameter.
            Assert.Throws<InvalidOperationException>(() => database.AddParameter(command, "@Amount", 1000000000000000M));
        }

        [Fact]
        public void ServerMessagesWithAnIdBecomeLocalizableWarnings()
        {
            // RaiseWarningException is private, so reflection reaches it.
            MethodInfo raise = typeof(Database).GetMethod("RaiseWarningException", BindingFlags.Instance | BindingFlags.NonPublic);
            Database database = new Database();

            // For "4012-Order:Not found", the number before the hyphen becomes Error 4012, the
            // text after the colon becomes the Message, and the result is flagged as a warning.
            LocalizableException warning = (LocalizableException)raise.Invoke(database, new object[] { new Exception("4012-Order:Not found") });
            Assert.Equal(4012, warning.Error);
            Assert.Equal("Not found", warning.Message);
            Assert.True(warning.IsWarning);
            // When the text before the hyphen is not a number, the method returns null instead of
            // a warning.
            Assert.Null(raise.Invoke(database, new object[] { new Exception("Order-4012:Not found") }));
        }

        [Fact]
        public void ExecutingWithoutServerRaisesTheSqlError()
        {
            Database database = new Database();
            SqlCommand command = database.CreateTextCommand("SELECT 1", 2);

            Assert.ThrowsAny<SqlException>(() => database.ExecuteScalar(command));
            // Even after the failed call, the command must not keep a connection.
            Assert.Null(command.Connection);
        }
    }
}
