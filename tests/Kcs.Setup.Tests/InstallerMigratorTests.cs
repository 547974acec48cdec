using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using MySql.Data.MySqlClient;
using Xunit;

namespace Kcs.Setup.Tests
{
    public class InstallerMigratorTests
    {
        private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";

        /// <summary>
        /// The installer's schema step for MySql: with the migrator installed under
        /// Configurations/Database.Migrator of the root folder, the Cache step runs it on the
        /// Cache database named by the ALDEVIK_* settings, which then holds the Cache schema.
        /// </summary>
        [Fact]
        public void CacheStepRunsTheInstalledMigratorOnTheCacheDatabase()
        {
            string name = "kcstest_" + Guid.NewGuid().ToString("N").Substring(0, 16);
            string root = Path.Combine(Path.GetTempPath(), name);
            string migratorFolder = Path.Combine(root, "Configurations", "Database.Migrator");
            Directory.CreateDirectory(migratorFolder);
            foreach (var file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
            {
                File.Copy(file, Path.Combine(migratorFolder, Path.GetFileName(file)));
            }
            Execute(Server, "CREATE DATABASE " + name);
            try
            {
                Environment.SetEnvironmentVariable("ALDEVIK_DatabaseType", "MYS");
                Environment.SetEnvironmentVariable("ALDEVIK_EnvironmentType", "container");
                Environment.SetEnvironmentVariable("ALDEVIK_DatabaseServer", new MySqlConnectionStringBuilder(Server).Server);
                Environment.SetEnvironmentVariable("ALDEVIK_DatabaseCache", name);
                Environment.SetEnvironmentVariable("ALDEVIK_DatabaseCacheUser", new MySqlConnectionStringBuilder(Server).UserID);
                Environment.SetEnvironmentVariable("ALDEVIK_DatabaseCachePassword", new MySqlConnectionStringBuilder(Server).Password);

                var program = Assembly.Load("Dorneno.Kcs.Setup.Installer").GetType("Dorneno.Kcs.Setup.Installer.Program");
                program.GetField("args", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, new[] { "", "", "", root, "", "" });
                program.GetMethod("RunCacheMigrator", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);

                string database = Server + ";database=" + name;
                Assert.Contains("Employee", Column(database, "SHOW TABLES"));
                Assert.NotEmpty(Column(database, "SELECT Version FROM SchemaInfo"));
            }
            finally
            {
                Execute(Server, "DROP DATABASE IF EXISTS " + name);
                Directory.Delete(root, true);
            }
        }

        /// <summary>
        /// Started without its six arguments, the installer stops at once and leaves the folder it
        /// runs from in place.
        /// </summary>
        [Fact]
        public void InstallerWithoutArgumentsKeepsItsFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "kcstest_" + Guid.NewGuid().ToString("N").Substring(0, 16));
            Directory.CreateDirectory(folder);
            foreach (var file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
            {
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            }
            string exe = Path.Combine(folder, "Dorneno.Kcs.Setup.Installer.exe");
            try
            {
                bool mono = Type.GetType("Mono.Runtime") != null;
                using (var process = Process.Start(new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\"" : "") { UseShellExecute = false }))
                {
                    Assert.True(process.WaitForExit(120000));
                }
                Assert.True(File.Exists(exe));
            }
            finally
            {
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            }
        }

        private static List<string> Column(string connectionString, string sql)
        {
            var values = new List<string>();
            using (var connection = new MySqlConnection(connectionString))
            {
                connection.Open();
                using (var reader = new MySqlCommand(sql, connection).ExecuteReader())
                {
                    while (reader.Read())
                    {
                        values.Add(Convert.ToString(reader.GetValue(0)));
                    }
                }
            }
            return values;
        }

        private static void Execute(string connectionString, string sql)
        {
            using (var connection = new MySqlConnection(connectionString))
            {
                connection.Open();
                new MySqlCommand(sql, connection).ExecuteNonQuery();
            }
        }
    }
}
