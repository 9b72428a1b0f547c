/*
 * Checks that exceptions added through the factory-built logger can be read back through a second
 * context that shares one in-memory SQLite connection.
 */
namespace Reliable.WebView.DataPersistence.Logs.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using Mono.Data.Sqlite;
    using NUnit.Framework;
    using RCWebViewDBLibrary.Database_Accessors;

    [TestFixture]
    public class ExceptionLogTest
    {
        [Test]
        public void LoggedExceptionsAreReadBack()
        {
            // An in-memory database lasts only while this connection stays open, so both accessors
            // must reuse it.
            using (var connection = new SqliteConnection("Data Source=:memory:"))
            {
                connection.Open();
                var command = connection.CreateCommand();
                // Relative path, so the test relies on the working directory.
                command.CommandText = File.ReadAllText("../src/ExceptionLog.sql");
                command.ExecuteNonQuery();
                var logger = new ExceptionLoggerFactory(new DatabaseAccessor(connection)).GetExceptionLogAccessor();
                logger.Add(new Exception("first"));
                logger.Add(new Exception("second"));
                var logs = new ExceptionLogContext(new DatabaseAccessor(connection)).ExceptionLogs;
                // AreEquivalent ignores order, so rows may come back in any sequence.
                CollectionAssert.AreEquivalent(new[] { "first", "second" }, logs.ToList().Select(log => log.Message));
            }
        }
    }
}
