namespace Kcs.Core.Tests
{
    using System;
    using Dorneno.Kcs.Core.Global;
    using Dorneno.Kcs.Core.Repository;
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
        internal static void SetDatabaseVariables(string database, string suffix)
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

        private static object Sql(params string[] statements)
        {
            object result = null;
            using (var connection = new MySqlConnection("SERVER=127.0.0.1;UID=kcs;PWD=kcs;"))
            {
                connection.Open();
                foreach (string sql in statements)
                {
                    result = new MySqlCommand(sql, connection).ExecuteScalar();
                }
            }
            return result;
        }

        [Fact]
        public void ResourcesReadCultureStringsFromTheNativeDatabase()
        {
            Sql("DROP DATABASE IF EXISTS kcs_core_tests",
                "CREATE DATABASE kcs_core_tests",
                "CREATE TABLE kcs_core_tests.CultureString (CultureStringId VARCHAR(32) NOT NULL PRIMARY KEY, StringId VARCHAR(255) NOT NULL, LanguageId VARCHAR(20) NOT NULL, Description TEXT NOT NULL)",
                "INSERT INTO kcs_core_tests.CultureString VALUES ('1', 'SAVE', 'nl-NL', 'Opslaan'), ('2', 'SAVE', 'en-US', 'Save')");
            SetDatabaseVariables("kcs_core_tests", "Native");
            EnvironmentVariablesManager.NativeConnectionString = null;

            Resources.CultureLanguageId = "nl-NL";

            Assert.Equal("Opslaan", Resources.ToString("save"));
            Assert.True(StringFunctions.CheckDatabaseConnectionHealth());
        }

        [Fact]
        public void SessionTokensAreStoredAndDeletedInTheCacheDatabase()
        {
            Sql("DROP DATABASE IF EXISTS kcs_core_cache_tests",
                "CREATE DATABASE kcs_core_cache_tests",
                "CREATE TABLE kcs_core_cache_tests.SessionToken (SessionTokenId VARCHAR(255) NOT NULL PRIMARY KEY, Expires DATETIME NULL, UserId VARCHAR(255) NULL, LogOnName VARCHAR(255) NULL, EmailAddress VARCHAR(100) NULL)");
            SetDatabaseVariables("kcs_core_cache_tests", "Cache");
            EnvironmentVariablesManager.CacheConnectionString = null;
            var token = new SessionToken { Id = "token-1", Expires = new DateTime(2030, 1, 1), UserId = "user-1", LogOnName = "jansen" };

            using (var pm = new PersistenceManager())
            {
                pm.CachePersistenceManager().Save(Dorneno.Kcs.Core.Entities.SessionToken.FromDto(token));
            }
            Assert.Equal("jansen", Sql("SELECT LogOnName FROM kcs_core_cache_tests.SessionToken WHERE SessionTokenId = 'token-1'"));

            using (var pm = new PersistenceManager())
            {
                pm.CachePersistenceManager().Delete(Dorneno.Kcs.Core.Entities.SessionToken.FromDto(token));
            }
            Assert.Equal(0L, Sql("SELECT COUNT(*) FROM kcs_core_cache_tests.SessionToken"));
        }
    }
}
