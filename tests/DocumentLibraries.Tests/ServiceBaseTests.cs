using System;
using System.IO;
using System.Threading;
using Dorneno.DornenoApp;
using Dorneno.ServiceBase;
using Microsoft.Win32;
using MySql.Data.MySqlClient;
using Xunit;

namespace DocumentLibraries.Tests
{
    /// <summary>A service on the service base, started as its host starts it, on MariaDB.</summary>
    public class ServiceBaseTests : IDisposable
    {
        private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
        private const string Database = "i11b_service_tests";
        private const string SettingsKey = @"SOFTWARE\WOW6432Node\Dorneno\Settings";
        private readonly string ini = Path.Combine(Path.GetTempPath(), "i11b_QuanoBex.ini");
        private readonly object previousIniPath;

        private class CountingService : BaseD5Service
        {
            public readonly ManualResetEventSlim Processed = new ManualResetEventSlim();
            public long Count;

            public CountingService(bool noPolling)
            {
                NoPolling = noPolling;
            }

            protected override string ShortServiceName => "I11bTestService";
            protected override string LongServiceName => "I11b test service";
            protected override int WorkInterval => 1;

            protected override void Process(App app)
            {
                Count = app.DataConn.SqlFirstNum("SELECT COUNT(*) FROM TEST_ROWS");
                Processed.Set();
            }

            public void Start(params string[] args)
            {
                CommandLineArguments = args;
                OnStart(args);
            }

            public new void Stop() => OnStop();
        }

        public ServiceBaseTests()
        {
            using (var conn = new MySqlConnection(Server))
            {
                conn.Open();
                new MySqlCommand("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database
                    + "; CREATE TABLE " + Database + ".TEST_ROWS (ID INT); INSERT INTO " + Database + ".TEST_ROWS VALUES (1), (2), (3)", conn).ExecuteNonQuery();
            }
            var csb = new MySqlConnectionStringBuilder(Server);
            File.WriteAllText(ini, "[QuanoBex]\nCONNECT=DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=" + csb.Server + ";DATABASE=" + Database +
                ";USER=" + csb.UserID + ";PASSWORD=" + csb.Password + ";\n");
            using (var key = Registry.LocalMachine.CreateSubKey(SettingsKey))
            {
                previousIniPath = key.GetValue("AdminIniPath");
                key.SetValue("AdminIniPath", ini);
            }
        }

        public void Dispose()
        {
            using (var key = Registry.LocalMachine.CreateSubKey(SettingsKey))
            {
                if (previousIniPath == null)
                    key.DeleteValue("AdminIniPath", false);
                else
                    key.SetValue("AdminIniPath", previousIniPath);
            }
            using (var conn = new MySqlConnection(Server))
            {
                conn.Open();
                new MySqlCommand("DROP DATABASE IF EXISTS " + Database, conn).ExecuteNonQuery();
            }
            File.Delete(ini);
        }

        [Fact]
        public void A_started_service_processes_on_the_database_of_QuanoBex_ini()
        {
            var service = new CountingService(false);
            service.Start();
            try
            {
                Assert.True(service.Processed.Wait(TimeSpan.FromSeconds(30)));
                Assert.Equal(3, service.Count);
            }
            finally
            {
                service.Stop();
            }
        }
    }
}
