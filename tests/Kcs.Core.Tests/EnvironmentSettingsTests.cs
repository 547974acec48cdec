namespace Kcs.Core.Tests
{
    using System;
    using Dorneno.Kcs.Core.Global;
    using Dorneno.Kcs.Core.Resources;
    using MySql.Data.MySqlClient;
    using Xunit;

    [Collection("Environment variables")]
    public class EnvironmentSettingsTests
    {
        /// <summary>
        /// Sets ALDEVIK_* variables the way the installer does: outside a container the values are
        /// stored encrypted and decrypted on reading.
        /// </summary>
        private static void SetDatabaseVariables(string database, string suffix)
        {
            Environment.SetEnvironmentVariable("ALDEVIK_DatabaseType", "MYS");
            if (Environment.GetEnvironmentVariable("ALDEVIK_EnvironmentType") == null)
            {
                Environment.SetEnvironmentVariable("ALDEVIK_EnvironmentType", "OnPremise");
            }
            bool encrypted = EnvironmentVariablesManager.IsContainerEnvironment == false;
            Func<string, string> store = v => encrypted ? Cryptographer.Encrypt(v) : v;
            Environment.SetEnvironmentVariable("ALDEVIK_DatabaseServer", store("127.0.0.1"));
            Environment.SetEnvironmentVariable("ALDEVIK_Database" + suffix, store(database));
            Environment.SetEnvironmentVariable("ALDEVIK_Database" + suffix + "User", store("kcs"));
            Environment.SetEnvironmentVariable("ALDEVIK_Database" + suffix + "Password", store("kcs"));
        }

        [Fact]
        public void ReportConnectionStringIsBuiltFromTheEnvironment()
        {
            SetDatabaseVariables("kcs_report", "Report");
            EnvironmentVariablesManager.ReportConnectionString = null;

            Assert.Equal("SERVER=127.0.0.1;DATABASE=kcs_report;UID=kcs;PWD=kcs;auto enlist=false;", EnvironmentVariablesManager.ReportConnectionString);
        }

        [Fact]
        public void ResourcesReadCultureStringsFromTheNativeDatabase()
        {
            using (var connection = new MySqlConnection("SERVER=127.0.0.1;UID=kcs;PWD=kcs;"))
            {
                connection.Open();
                foreach (string sql in new[]
                {
                    "DROP DATABASE IF EXISTS kcs_core_tests",
                    "CREATE DATABASE kcs_core_tests",
                    "CREATE TABLE kcs_core_tests.CultureString (CultureStringId VARCHAR(32) NOT NULL PRIMARY KEY, StringId VARCHAR(255) NOT NULL, LanguageId VARCHAR(20) NOT NULL, Description TEXT NOT NULL)",
                    "INSERT INTO kcs_core_tests.CultureString VALUES ('1', 'SAVE', 'nl-NL', 'Opslaan'), ('2', 'SAVE', 'en-US', 'Save')"
                })
                {
                    new MySqlCommand(sql, connection).ExecuteNonQuery();
                }
            }
            SetDatabaseVariables("kcs_core_tests", "Native");
            EnvironmentVariablesManager.NativeConnectionString = null;

            Resources.CultureLanguageId = "nl-NL";

            Assert.Equal("Opslaan", Resources.ToString("save"));
            Assert.True(StringFunctions.CheckDatabaseConnectionHealth());
        }
    }
}
