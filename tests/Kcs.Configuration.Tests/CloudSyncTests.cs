using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration.Messages;
using Rebus.Activation;
using Rebus.Config;
using Xunit;

namespace Kcs.Configuration.Tests
{
    [Collection("Imported")]
    public class CloudSyncTests
    {
        readonly ImportedNativeDatabase _db;

        public CloudSyncTests(ImportedNativeDatabase db)
        {
            _db = db;
        }

        /// <summary>
        /// The cloud sync component, started as the container starts it, posts the imported
        /// handler settings to the cloud administration (here a listener on this machine) when it
        /// is asked to.
        /// </summary>
        [Fact]
        public void CloudSyncPostsTheHandlerSettingsToTheCloudAdministration()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string folder = Path.Combine(Path.GetTempPath(), "kcstest-cloudsync-" + Guid.NewGuid().ToString("N"));
            var admin = new HttpListener();
            admin.Prefixes.Add("http://127.0.0.1:" + port + "/");
            admin.Start();
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dorneno.Kcs.Configuration.CloudSync.exe");
            bool mono = Type.GetType("Mono.Runtime") != null;
            var start = new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\"" : "")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
            };
            start.EnvironmentVariables["REBUS_MSMQ_FOLDER"] = folder;
            start.EnvironmentVariables["SERVICEBUS_ROOT"] = Path.Combine(folder, "servicebus");
            start.EnvironmentVariables["ALDEVIK_InstanceId"] = "kcstest";
            start.EnvironmentVariables["ALDEVIK_CloudAdminUrl"] = "http://127.0.0.1:" + port;
            var program = Process.Start(start);
            try
            {
                // The component's bus has started once its queue is there.
                var watch = Stopwatch.StartNew();
                while (!Directory.Exists(Path.Combine(folder, "dorneno.kcs.configuration.cloudsync")) && watch.Elapsed < TimeSpan.FromSeconds(60) && !program.HasExited)
                {
                    System.Threading.Thread.Sleep(200);
                }
                Environment.SetEnvironmentVariable("REBUS_MSMQ_FOLDER", folder);
                using (var activator = new BuiltinHandlerActivator())
                {
                    var bus = Configure.With(activator).Transport(t => t.UseMsmqAsOneWayClient()).Start();
                    bus.Advanced.Routing.Send("dorneno.kcs.configuration.cloudsync", new CacheConfigurationVariablesRequest()).Wait();
                }

                Task<HttpListenerContext> request = admin.GetContextAsync();
                Assert.True(request.Wait(TimeSpan.FromSeconds(90)), "no post came");
                var context = request.Result;
                string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                context.Response.Close();
                Assert.Equal("/api/ConfigurationVariable/PostConfigurationVariables", context.Request.Url.AbsolutePath);
                Assert.Equal("kcstest", context.Request.Headers["KcsInstanceId"]);
                Assert.Contains("\"HANDLERENABLED\"", body);
                Assert.Contains("\"Dorneno.Kcs.ContactHistory.Cdr\"", body);
            }
            finally
            {
                if (!program.HasExited)
                {
                    program.Kill();
                }
                admin.Close();
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// A changed application setting too large for the change notice is fetched from the cloud
        /// administration by its key, which reaches it whole when it holds an ampersand.
        /// </summary>
        [Fact]
        public void ApplicationSettingWatcherFetchesAnOversizedSettingByItsWholeKey()
        {
            string id = Guid.NewGuid().ToString("N");
            _db.Scalar("CREATE TEMPORARY TABLE setting SELECT * FROM ApplicationSettings WHERE SettingKey = 'KcsApplicationUrl'; UPDATE setting SET ApplicationSettingId = @p0, SettingKey = 'Terms&Conditions'; INSERT INTO ApplicationSettings SELECT * FROM setting", id);
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string folder = Path.Combine(Path.GetTempPath(), "kcstest-cloudsync-" + Guid.NewGuid().ToString("N"));
            var admin = new HttpListener();
            admin.Prefixes.Add("http://127.0.0.1:" + port + "/");
            admin.Start();
            Environment.SetEnvironmentVariable("SERVICEBUS_ROOT", folder);
            Environment.SetEnvironmentVariable("ALDEVIK_InstanceId", "kcstest");
            Environment.SetEnvironmentVariable("ALDEVIK_CloudAdminUrl", "http://127.0.0.1:" + port);
            try
            {
                new Dorneno.Kcs.Configuration.CloudSync.ApplicationSettingWatcher().WatchChangesOnline();
                File.WriteAllText(Path.Combine(folder, "klantcontactbeheercloudupdate", "kcstest_1", "1.msg"), "[{\"Id\":\"" + id + "\",\"IsSizeExceeds\":true}]");

                Task<HttpListenerContext> request = admin.GetContextAsync();
                Assert.True(request.Wait(TimeSpan.FromSeconds(30)), "no fetch came");
                var context = request.Result;
                context.Response.Close();
                Assert.Equal("/api/ApplicationSettings/GetApplicationSetting", context.Request.Url.AbsolutePath);
                Assert.Equal("Terms&Conditions", context.Request.QueryString["key"]);
            }
            finally
            {
                Environment.SetEnvironmentVariable("SERVICEBUS_ROOT", null);
                Environment.SetEnvironmentVariable("ALDEVIK_InstanceId", null);
                Environment.SetEnvironmentVariable("ALDEVIK_CloudAdminUrl", null);
                admin.Close();
                _db.Scalar("DELETE FROM ApplicationSettings WHERE ApplicationSettingId = @p0", id);
                Directory.Delete(folder, true);
            }
        }
    }
}
