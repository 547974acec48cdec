using System;
using System.Data.SQLite;
using System.IO;
using Xunit;

namespace Integrations.Admin.Tests
{
    /// <summary>
    /// The admin database and its application log as SQLite files (the tables of
    /// IntegrationAdmin.SQLite.sql), named by StUF_DBConnectionString as the admin programs read it:
    /// the application log is ApplicationLog.s3db after the last backslash.
    /// </summary>
    public sealed class AdminDatabase : IDisposable
    {
        /// <summary>The test classes of this process share one admin database, as a program has one.</summary>
        public const string Collection = "admin database";

        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "g22b-admindb-" + Guid.NewGuid().ToString("N"));

        public string ConnectionString => "Data Source=" + Folder + "/\\DIAAdmin.s3db";

        public AdminDatabase()
        {
            Directory.CreateDirectory(Folder);
            var schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IntegrationAdmin.SQLite.sql"));
            foreach (var file in new[] { "/\\DIAAdmin.s3db", "/\\ApplicationLog.s3db" })
                Execute("Data Source=" + Folder + file, schema);
            Environment.SetEnvironmentVariable("StUF_DBConnectionString", ConnectionString);
        }

        /// <summary>Runs SQL on the admin database, with its values as parameters.</summary>
        public object Execute(string sql, params object[] values) => Execute(ConnectionString, sql, values);

        static object Execute(string connectionString, string sql, params object[] values)
        {
            using (var connection = new SQLiteConnection(connectionString))
            {
                connection.Open();
                using (var command = new SQLiteCommand(sql, connection))
                {
                    for (int i = 0; i < values.Length; i++)
                        command.Parameters.AddWithValue("@p" + i, values[i]);
                    return command.ExecuteScalar();
                }
            }
        }

        public void Dispose()
        {
            SQLiteConnection.ClearAllPools();
            try
            {
                Directory.Delete(Folder, true);
            }
            catch (IOException)
            {
            }
        }
    }

    [CollectionDefinition(AdminDatabase.Collection)]
    public class AdminDatabaseCollection : ICollectionFixture<AdminDatabase>
    {
    }
}
