namespace Kcs.Core.Tests.Configuration
{
    using System;
    using System.IO;
    using Dorneno.Kcs.Configuration;
    using Dorneno.Kcs.Core.Global;
    using MySql.Data.MySqlClient;
    using Xunit;

    [Collection("Environment variables")]
    public class ConfigurationDatabaseTests
    {
        private const string Database = "kcs_configuration_tests";

        private static void Execute(string sql, params object[] values)
        {
            using (var connection = new MySqlConnection("SERVER=127.0.0.1;UID=kcs;PWD=kcs;"))
            {
                connection.Open();
                var command = new MySqlCommand(sql, connection);
                for (int i = 0; i < values.Length; i++)
                {
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                }
                command.ExecuteNonQuery();
            }
        }

        private static void AddVariable(string id, string fqdn, string name, string value, bool encrypted)
        {
            Execute("INSERT INTO " + Database + ".ConfigurationVariable (ConfigurationVariableId, Name, Value, Fqdn, IsEncrypted, ValueType, DisplayOrder, IsAdvanced, IsEnvironmentDependant, IsSettingVisible) VALUES (@p0, @p1, @p2, @p3, @p4, 0, 1, 0, 0, 1)",
                id, name, encrypted ? Cryptographer.Encrypt(value) : value, fqdn, encrypted);
        }

        [Fact]
        public void HandlerSettingsAreReadAndDecryptedFromTheNativeDatabase()
        {
            Execute("DROP DATABASE IF EXISTS " + Database);
            Execute("CREATE DATABASE " + Database);
            // The schema comes from the migration program, as on an installed system.
            Dorneno.Kcs.Databases.MigratorApp.Program.Run("MySql", "SERVER=127.0.0.1;UID=kcs;PWD=kcs;DATABASE=" + Database, "Dorneno.Kcs.Databases.Native.dll", TextWriter.Null);
            AddVariable("t1", "Dorneno.Kcs.Tests.Handler", "RESULTPERRESPONSE", "50", false);
            AddVariable("t2", "Dorneno.Kcs.Tests.Handler", "SERVICEURL", "http://127.0.0.1/service", true);
            AddVariable("t3", "Dorneno.Kcs.Tests.Handler", "HANDLERENABLED", "True", false);
            AddVariable("t4", "Dorneno.Kcs.Tests.Other", "HANDLERENABLED", "False", false);

            EnvironmentSettingsTests.SetDatabaseVariables(Database, "Native");
            EnvironmentVariablesManager.NativeConnectionString = null;

            var settings = ConfigurationSettings.GetSettingsForHandler("dorneno.kcs.tests.handler");
            Assert.Equal(3, settings.Count);
            Assert.Equal("http://127.0.0.1/service", settings["serviceurl"]);

            Assert.Equal("50", ConfigurationSettings.GetHandlerSettingByKey("Dorneno.Kcs.Tests.Handler", "ResultPerResponse"));
            Assert.Equal(string.Empty, ConfigurationSettings.GetHandlerSettingByKey("Dorneno.Kcs.Tests.Handler", "MISSING"));

            TestHandlerSettings typed = new ConfigurationFactory<TestHandlerSettings>().CreateFromDatabase();
            Assert.Equal(50, typed.ResultPerResponse);
            Assert.Equal("http://127.0.0.1/service", typed.ServiceUrl);

            Assert.True(ConfigurationSettings.IsAnyHandlerActive("Dorneno.Kcs.Tests.%"));
            Assert.False(ConfigurationSettings.IsAnyHandlerActive("Dorneno.Kcs.Tests.Other"));
            Assert.Equal(new[] { "Dorneno.Kcs.Tests.Handler" }, ConfigurationSettings.GetActiveHandlerList("Dorneno.Kcs.Tests.%"));
        }
    }
}
