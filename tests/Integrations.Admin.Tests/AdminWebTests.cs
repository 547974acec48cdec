using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using Xunit;

namespace Integrations.Admin.Tests
{
    /// <summary>
    /// The admin web site (015) served by xsp4 from a copy of its folder (Web.config, Global.asax,
    /// bin) on this machine.
    /// </summary>
    public sealed class AdminWebSite : IDisposable
    {
        public const int Port = 42100;
        readonly Process _host;

        public string Root { get; } = Path.Combine(Path.GetTempPath(), "g22-adminweb-" + Guid.NewGuid().ToString("N"));

        public AdminWebSite()
        {
            var part = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "015_DornenoIntegrationAdminWeb"));
            Directory.CreateDirectory(Path.Combine(Root, "bin"));
            foreach (var file in Directory.GetFiles(Path.Combine(part, "bin")))
                File.Copy(file, Path.Combine(Root, "bin", Path.GetFileName(file)));
            File.Copy(Path.Combine(part, "Web.config"), Path.Combine(Root, "Web.config"));
            File.Copy(Path.Combine(part, "Global.asax"), Path.Combine(Root, "Global.asax"));

            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Xsp4Host.exe");
            bool mono = Type.GetType("Mono.Runtime") != null;
            var arguments = "--root \"" + Root + "\" --port " + Port;
            var start = new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\" " + arguments : arguments)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = Root,
            };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            // The admin database, in the SQL Server form whose connection the services can make
            // here (no EF6 provider for SQLite is served); the call under test does not query it.
            start.EnvironmentVariables["StUF_DBConnectionString"] = "Data Source=127.0.0.1;Initial Catalog=g22_admin;user id=kcs;password=kcs";
            _host = Process.Start(start);
            _host.OutputDataReceived += (s, e) => { };
            _host.BeginOutputReadLine();
        }

        /// <summary>Posts JSON as the admin page does, retrying while the site starts.</summary>
        public HttpResponseMessage Post(string path, string json)
        {
            var watch = Stopwatch.StartNew();
            using (var client = new HttpClient())
            {
                while (true)
                {
                    try
                    {
                        return client.PostAsync("http://127.0.0.1:" + Port + path, new StringContent(json, Encoding.UTF8, "application/json")).Result;
                    }
                    catch (AggregateException) when (watch.Elapsed < TimeSpan.FromSeconds(90) && !_host.HasExited)
                    {
                        System.Threading.Thread.Sleep(500);
                    }
                }
            }
        }

        public void Dispose()
        {
            try
            {
                if (!_host.HasExited)
                {
                    _host.Kill();
                    _host.WaitForExit(10000);
                }
            }
            catch (InvalidOperationException)
            {
            }
            try
            {
                Directory.Delete(Root, true);
            }
            catch (IOException)
            {
            }
        }
    }

    public class AdminWebTests : IClassFixture<AdminWebSite>
    {
        readonly AdminWebSite _site;

        public AdminWebTests(AdminWebSite site)
        {
            _site = site;
        }

        /// <summary>
        /// The API answers through its attribute routes, and every controller sits behind the
        /// admin's authorization: a call with neither the sign-in cookie nor a bearer token is refused.
        /// </summary>
        [Fact]
        public void ApiCallWithoutSignInIsRefused()
        {
            var response = _site.Post("/api/message/SendTestMessage", "{\"Url\":\"http://127.0.0.1:42101/\",\"Content\":\"<a/>\"}");

            Assert.Equal(HttpStatusCode.Unauthorized, response.StatusCode);
        }
    }
}
