namespace Kcs.Core.Tests.ConfigurationManager
{
    using System;
    using System.IO;
    using MySql.Data.MySqlClient;
    using Xunit;

    public class ConfigurationManagerTests
    {
        private const string Server = "SERVER=127.0.0.1;UID=kcs;PWD=kcs;";

        private static object Query(string sql)
        {
            using (var connection = new MySqlConnection(Server))
            {
                connection.Open();
                return new MySqlCommand(sql, connection).ExecuteScalar();
            }
        }

        [Fact]
        public void StartupImportOfHandlerSettingsStoresEachComponentsDefaults()
        {
            string database = "kcstest_cm_" + Guid.NewGuid().ToString("N").Substring(0, 12);
            Query("CREATE DATABASE " + database);
            try
            {
                string connectionString = Server + "DATABASE=" + database;
                Dorneno.Kcs.Databases.MigratorApp.Program.Run("MySql", connectionString, "Dorneno.Kcs.Databases.Native.dll", TextWriter.Null);

                // As the startup tool runs it: the components folder holds the Cdr's exe, beside
                // this test's own.
                int exitCode = Dorneno.Kcs.Configuration.Manager.Program.Run(new[] { "Import", "MySql", connectionString, "HandlerSettings", AppDomain.CurrentDomain.BaseDirectory });

                Assert.Equal(0, exitCode);
                Assert.Equal("TRUE", Query("SELECT Value FROM " + database + ".ConfigurationVariable WHERE Fqdn = 'Dorneno.Kcs.ContactHistory.Cdr' AND Name = 'HANDLERENABLED'"));
                Assert.Equal("12312", Query("SELECT Value FROM " + database + ".ConfigurationVariable WHERE Fqdn = 'Dorneno.Kcs.ContactHistory.Cdr' AND Name = 'RSSSERVICEPORTNUMBER'"));
            }
            finally
            {
                Query("DROP DATABASE " + database);
            }
        }
    }
}
