using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using MySql.Data.MySqlClient;
using Xunit;

namespace Kcs.Container.Tests
{
    public class StartupToolTests
    {
        static StartupToolTests()
        {
            Settings.Apply();
        }

        /// <summary>
        /// The full run (no argument) on four empty databases, with the migrator installed under
        /// Configurations/Database.Migrator and the configuration manager under Configurations: it
        /// migrates the four, imports the defaults through the configuration manager (a component
        /// folder holds the settings and privilege assemblies) and saves how far it came.
        /// </summary>
        [Fact]
        public void FullRunMigratesTheFourDatabasesImportsTheDefaultsAndSavesItsProgress()
        {
            string server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
            var builder = new MySqlConnectionStringBuilder(server);
            string name = "kcstest_st_" + Guid.NewGuid().ToString("N").Substring(0, 12);
            string folder = Path.Combine(Path.GetTempPath(), name);
            string migrator = Path.Combine(folder, "Configurations", "Database.Migrator");
            Directory.CreateDirectory(migrator);
            string component = Path.Combine(folder, "Components", "Dorneno.Kcs.ContactHistory.Cdr");
            Directory.CreateDirectory(component);
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
            {
                File.Copy(file, Path.Combine(migrator, Path.GetFileName(file)));
                File.Copy(file, Path.Combine(folder, "Configurations", Path.GetFileName(file)));
                if (file.EndsWith(".Entities.dll"))
                    File.Copy(file, Path.Combine(component, Path.GetFileName(file)));
            }
            var databases = new[] { "Native", "Cdr", "Cache", "Report" };
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dorneno.Kcs.StartupTool.exe");
            bool mono = Type.GetType("Mono.Runtime") != null;
            var start = new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\"" : "")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
            };
            start.EnvironmentVariables["ALDEVIK_Folder"] = folder;
            start.EnvironmentVariables["ALDEVIK_DatabaseServer"] = builder.Server;
            foreach (string database in databases)
            {
                Execute(server, "CREATE DATABASE " + name + database);
                start.EnvironmentVariables["ALDEVIK_Database" + database] = name + database;
                start.EnvironmentVariables["ALDEVIK_Database" + database + "User"] = builder.UserID;
                start.EnvironmentVariables["ALDEVIK_Database" + database + "Password"] = builder.Password;
            }
            try
            {
                using (Process tool = Process.Start(start))
                {
                    string output = tool.StandardOutput.ReadToEnd();
                    Assert.True(tool.WaitForExit(300000), output);
                }

                foreach (string database in databases)
                    Assert.NotEmpty(Column(server + ";database=" + name + database, "SELECT Version FROM SchemaInfo"));
                Assert.Equal(new[] { "True" }, Column(server + ";database=" + name + "Native", "SELECT IsDatabasesMigrated FROM ApplicationInfo"));
                Assert.Contains("ODataBaseURL", Column(server + ";database=" + name + "Native", "SELECT SettingKey FROM ApplicationSettings"));
                Assert.NotEmpty(Column(server + ";database=" + name + "Native", "SELECT PrivilegeSetItemId FROM PrivilegeSetItem"));
                Assert.Contains("REPORTNAME_GENERAL_WEEKLY", Column(server + ";database=" + name + "Native", "SELECT NameKey FROM Report"));
                Assert.Equal(new[] { "True" }, Column(server + ";database=" + name + "Native", "SELECT IsPrivilegesImported FROM ApplicationInfo"));
            }
            finally
            {
                foreach (string database in databases)
                    Execute(server, "DROP DATABASE IF EXISTS " + name + database);
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void DeletesTheComponentFoldersThatAreNeitherBuiltInNorLicensed()
        {
            string folder = Path.Combine(Path.GetTempPath(), "kcs-startup-" + Guid.NewGuid().ToString("N"));
            string components = Path.Combine(folder, "Components");
            foreach (string name in new[] { "Dorneno.Kcs.ContactHistory.Cdr", "Dorneno.Kcs.Employees.BeltaLin", "Dorneno.Kcs.Phone.Cisco", "Dorneno.Kcs.Employees.SimSite" })
                Directory.CreateDirectory(Path.Combine(components, name));
            Environment.SetEnvironmentVariable("ALDEVIK_Folder", folder);
            // The picture licence keeps the BeltaLin folder.
            Environment.SetEnvironmentVariable("ALDEVIK_Deployments", "Dorneno.Kcs.Handlers.EmployeeHandlers.D5Picture;Dorneno.Kcs.Handlers.PhoneHandlers.Cisco");
            try
            {
                Type program = Assembly.Load("Dorneno.Kcs.StartupTool").GetType("Dorneno.Kcs.StartupTool.Program", true);
                program.GetMethod("DeleteUnlicensedComponentFolders").Invoke(null, null);

                string[] left = Array.ConvertAll(Directory.GetDirectories(components), Path.GetFileName);
                Array.Sort(left, StringComparer.Ordinal);
                Assert.Equal(new[] { "Dorneno.Kcs.ContactHistory.Cdr", "Dorneno.Kcs.Employees.BeltaLin", "Dorneno.Kcs.Phone.Cisco" }, left);
            }
            finally
            {
                Environment.SetEnvironmentVariable("ALDEVIK_Folder", null);
                Environment.SetEnvironmentVariable("ALDEVIK_Deployments", null);
                Directory.Delete(folder, true);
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
                        values.Add(Convert.ToString(reader.GetValue(0)));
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
