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
        /// migrates the four, imports the defaults through the configuration manager (from the
        /// built Users CloudSync component folder, which holds the settings and privilege
        /// assemblies) and saves how far it came; a second run repeats no step. A run before them
        /// whose Report migration fails leaves the migration to be done again.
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
            string component = Path.Combine(folder, "Components", "Dorneno.Kcs.Users.CloudSync");
            Directory.CreateDirectory(component);
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
            {
                File.Copy(file, Path.Combine(migrator, Path.GetFileName(file)));
                File.Copy(file, Path.Combine(folder, "Configurations", Path.GetFileName(file)));
            }
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "345_DornenoKcsUsersCloudSync", "bin", "Debug")))
                File.Copy(file, Path.Combine(component, Path.GetFileName(file)));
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
            string native = server + ";database=" + name + "Native";
            string settings = "SELECT CONCAT(COUNT(*), ' ', MAX(LastChangedDate)) FROM ConfigurationVariable";
            try
            {
                // A run whose Report migration fails (its migrations are missing) does not count the databases as migrated.
                string report = Path.Combine(migrator, "Dorneno.Kcs.Databases.Report.dll");
                File.Move(report, report + ".off");
                using (Process tool = Process.Start(start))
                {
                    string output = tool.StandardOutput.ReadToEnd();
                    Assert.True(tool.WaitForExit(300000), output);
                }
                Assert.Equal(new[] { "False" }, Column(native, "SELECT IsDatabasesMigrated FROM APPLICATIONINFO"));
                File.Move(report + ".off", report);

                using (Process tool = Process.Start(start))
                {
                    string output = tool.StandardOutput.ReadToEnd();
                    Assert.True(tool.WaitForExit(300000), output);
                }

                foreach (string database in databases)
                    Assert.NotEmpty(Column(server + ";database=" + name + database, "SELECT Version FROM SchemaInfo"));
                Assert.Equal(new[] { "True" }, Column(native, "SELECT IsDatabasesMigrated FROM APPLICATIONINFO"));
                Assert.Contains("ODataBaseURL", Column(native, "SELECT SettingKey FROM ApplicationSettings"));
                Assert.Equal(new[] { "True" }, Column(native, "SELECT Value FROM ConfigurationVariable WHERE Fqdn = 'Dorneno.Kcs.Users.CloudSync' AND Name = 'HANDLERENABLED'"));
                Assert.NotEmpty(Column(native, "SELECT PrivilegeSetItemId FROM PrivilegeSetItem"));
                Assert.Contains("REPORTNAME_GENERAL_WEEKLY", Column(native, "SELECT NameKey FROM Report"));
                Assert.Equal(new[] { "True" }, Column(native, "SELECT IsPrivilegesImported FROM APPLICATIONINFO"));

                // The second run finds its progress and imports nothing again.
                List<string> imported = Column(native, settings);
                using (Process tool = Process.Start(start))
                {
                    string output = tool.StandardOutput.ReadToEnd();
                    Assert.True(tool.WaitForExit(300000), output);
                }
                Assert.Single(Column(native, "SELECT ApplicationInfoId FROM APPLICATIONINFO"));
                Assert.Equal(imported, Column(native, settings));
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
