using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using Xunit;

namespace Kcs.Web.Tests
{
    /// <summary>The KCS pages (166) and the management console's pages (447) under the ASP.NET host, without a sign-in service (authentication mode SSO).</summary>
    public sealed class PagesHosts : IDisposable
    {
        readonly List<Process> _hosts = new List<Process>();

        public string WebUrl { get; }
        public string ConsoleUrl { get; }

        public PagesHosts()
        {
            var bin = AppDomain.CurrentDomain.BaseDirectory;
            var parts = Path.GetFullPath(Path.Combine(bin, "..", "..", "..", ".."));
            WebUrl = Start(bin, Path.Combine(parts, "166_DornenoKcsWeb"));
            ConsoleUrl = Start(bin, Path.Combine(parts, "447_DornenoKcsWebManagementConsole"));
        }

        string Start(string bin, string root)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var exe = Path.Combine(bin, "Xsp4Host.exe");
            var start = new ProcessStartInfo("mono", "\"" + exe + "\" --root \"" + root + "\" --port " + port)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = bin,
            };
            start.EnvironmentVariables["ALDEVIK_EnvironmentType"] = "container";
            start.EnvironmentVariables["ALDEVIK_DatabaseType"] = "MYS";
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            _hosts.Add(Process.Start(start));
            var url = "http://127.0.0.1:" + port + "/";
            var watch = Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(60))
            {
                try
                {
                    using (var client = new WebClient()) client.DownloadString(url + "UnexpectedError.aspx");
                    break;
                }
                catch (WebException)
                {
                    System.Threading.Thread.Sleep(300);
                }
            }
            return url;
        }

        public HttpResponseMessage Get(string url)
        {
            using (var client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }) { Timeout = TimeSpan.FromSeconds(60) })
            {
                return client.GetAsync(url).Result;
            }
        }

        public void Dispose()
        {
            foreach (var host in _hosts.Where(h => !h.HasExited))
            {
                host.StandardInput.WriteLine();
                if (!host.WaitForExit(10000)) host.Kill();
            }
        }
    }

    public class PagesTests : IClassFixture<PagesHosts>
    {
        readonly PagesHosts _hosts;

        public PagesTests(PagesHosts hosts)
        {
            _hosts = hosts;
        }

        [Fact]
        public void KcsIndexSendsTheSignedInUserToTheAppKeepingTheDeepLink()
        {
            var answer = _hosts.Get(_hosts.WebUrl + "Index.aspx?a=" + Uri.EscapeDataString("#/person/42"));

            Assert.Equal(HttpStatusCode.Found, answer.StatusCode);
            Assert.Equal("/app.html", answer.Headers.Location.OriginalString);
            Assert.Contains(answer.Headers.GetValues("Set-Cookie"), c => c.StartsWith("Redirect_Url=" + "#/person/42"));
        }

        [Fact]
        public void LoggedOutPagesAskForTheSignOutThroughTheApplicationRoot()
        {
            foreach (var url in new[] { _hosts.WebUrl, _hosts.ConsoleUrl })
            {
                var answer = _hosts.Get(url + "LoggedOut.aspx");

                Assert.Equal(HttpStatusCode.Found, answer.StatusCode);
                Assert.Equal("/?userState=logout", answer.Headers.Location.OriginalString);
            }
        }

        [Fact]
        public void ManagementConsoleDefaultSendsTheUserToTheConsoleApp()
        {
            var answer = _hosts.Get(_hosts.ConsoleUrl + "Default.aspx");

            Assert.Equal(HttpStatusCode.Found, answer.StatusCode);
            Assert.Equal("/app/index.html", answer.Headers.Location.OriginalString);
        }
    }
}
