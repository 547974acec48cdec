using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using MySql.Data.MySqlClient;
using Xunit;

namespace Kcs.Web.Tests
{
    /// <summary>
    /// The KCS pages (166) and the management console's pages (447) under the ASP.NET host, without a sign-in
    /// service (authentication mode SSO); and the KCS pages signing in through ADFS, whose server (its
    /// federation metadata) this class answers, named by the ADFS handler setting in a migrated Native database.
    /// </summary>
    public sealed class PagesHosts : IDisposable
    {
        // A self-signed certificate as the ADFS server's token signing certificate.
        const string SigningCertificate = "MIICDDCCAXWgAwIBAgIUOE7S6V2q4tbPxxEMB39MeVAW8jAwDQYJKoZIhvcNAQELBQAwFzEVMBMGA1UEAwwMQURGUyBTaWduaW5nMCAXDTI2MTIxNDIzMDkwOVoYDzIxMjYxMTIwMjMwOTA5WjAXMRUwEwYDVQQDDAxBREZTIFNpZ25pbmcwgZ8wDQYJKoZIhvcNAQEBBQADgY0AMIGJAoGBAOPOrDLdf54jV3Vl3Sk8wi/aZcybEf7Y8npQc89YLn0U7XkN4R4xZ8vNFQMFBz3pJko5lXQWcdLTq93+FH9ywfdaxNR8rGphhIyWQW8CSdE7Wsyznxi3ucxwSP2J+x+sjOmmsYdxXEV1XVTIeGvVXR7tx3YMmMmCnhVNDdEOM19TAgMBAAGjUzBRMB0GA1UdDgQWBBS0dGQjC6kmaDWSCItSkG8XGheSxzAfBgNVHSMEGDAWgBS0dGQjC6kmaDWSCItSkG8XGheSxzAPBgNVHRMBAf8EBTADAQH/MA0GCSqGSIb3DQEBCwUAA4GBAHtJ5OpTb8tUt/YO0eKK8K0tQk7MSkd4wwdyeAdO1YZrSOwrddB/s88VDkDJSdfzzLm0z8cUQ5r7OTs0R4zHjCVJJvn7d2lL+Do/+LEe9gQ87KJKQIoVwdab8fbbNIWCMeC0devSBDE8UC7ZiUXeRQlBytpA72BDWn4h/q5LWsQl";
        static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
        readonly List<Process> _hosts = new List<Process>();
        readonly HttpListener _adfs = new HttpListener();
        readonly string _native = "kcstest_pgn_" + Guid.NewGuid().ToString("N").Substring(0, 12);

        public string WebUrl { get; }
        public string ConsoleUrl { get; }
        public string AdfsWebUrl { get; }
        public string AdfsUrl { get; }

        public PagesHosts()
        {
            var bin = AppDomain.CurrentDomain.BaseDirectory;
            var parts = Path.GetFullPath(Path.Combine(bin, "..", "..", "..", ".."));
            WebUrl = Start(bin, Path.Combine(parts, "166_DornenoKcsWeb"), new Dictionary<string, string>());
            ConsoleUrl = Start(bin, Path.Combine(parts, "447_DornenoKcsWebManagementConsole"), new Dictionary<string, string>());

            int adfsPort = FreePort();
            AdfsUrl = "http://127.0.0.1:" + adfsPort + "/";
            _adfs.Prefixes.Add(AdfsUrl);
            _adfs.Start();
            _adfs.BeginGetContext(AnswerMetadata, null);
            Execute(Server, "CREATE DATABASE " + _native);
            Dorneno.Kcs.Databases.MigratorApp.Program.Run("MySql", Server + ";database=" + _native, "Dorneno.Kcs.Databases.Native.dll", TextWriter.Null);
            Execute(Server + ";database=" + _native, "INSERT INTO ConfigurationVariable (ConfigurationVariableId, Name, Value, Fqdn, ValueType) VALUES ('a0000000000000000000000000000001', 'SERVERURL', @url, 'Dorneno.Kcs.Users.Authentication.Adfs', 0)", AdfsUrl);
            var builder = new MySqlConnectionStringBuilder(Server);
            int webPort = FreePort();
            AdfsWebUrl = Start(bin, Path.Combine(parts, "166_DornenoKcsWeb"), new Dictionary<string, string>
            {
                ["ALDEVIK_AuthenticationMode"] = "ADFS",
                ["ALDEVIK_ApplicationUrl"] = "http://127.0.0.1:" + webPort,
                ["ALDEVIK_DatabaseServer"] = builder.Server,
                ["ALDEVIK_DatabaseNative"] = _native,
                ["ALDEVIK_DatabaseNativeUser"] = builder.UserID,
                ["ALDEVIK_DatabaseNativePassword"] = builder.Password,
            }, webPort);
        }

        /// <summary>The ADFS server's federation metadata: its signing certificate and its passive sign-in endpoint.</summary>
        void AnswerMetadata(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = _adfs.EndGetContext(result);
                _adfs.BeginGetContext(AnswerMetadata, null);
            }
            catch (Exception)
            {
                return;
            }
            var metadata = "<EntityDescriptor entityID=\"" + AdfsUrl + "adfs/services/trust\" xmlns=\"urn:oasis:names:tc:SAML:2.0:metadata\">" +
                "<RoleDescriptor xsi:type=\"fed:SecurityTokenServiceType\" protocolSupportEnumeration=\"http://docs.oasis-open.org/wsfed/federation/200706\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:fed=\"http://docs.oasis-open.org/wsfed/federation/200706\">" +
                "<KeyDescriptor use=\"signing\"><KeyInfo xmlns=\"http://www.w3.org/2000/09/xmldsig#\"><X509Data><X509Certificate>" + SigningCertificate + "</X509Certificate></X509Data></KeyInfo></KeyDescriptor>" +
                "<fed:PassiveRequestorEndpoint><EndpointReference xmlns=\"http://www.w3.org/2005/08/addressing\"><Address>" + AdfsUrl + "adfs/ls/</Address></EndpointReference></fed:PassiveRequestorEndpoint>" +
                "</RoleDescriptor></EntityDescriptor>";
            var bytes = Encoding.UTF8.GetBytes(context.Request.Url.AbsolutePath.EndsWith("/FederationMetadata.xml") ? metadata : "");
            context.Response.StatusCode = bytes.Length > 0 ? 200 : 404;
            context.Response.ContentType = "application/xml";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        static void Execute(string connectionString, string sql, string url = null)
        {
            using (var connection = new MySqlConnection(connectionString))
            {
                connection.Open();
                var command = new MySqlCommand(sql, connection);
                command.Parameters.AddWithValue("@url", url);
                command.ExecuteNonQuery();
            }
        }

        string Start(string bin, string root, Dictionary<string, string> environment, int port = 0)
        {
            port = port == 0 ? FreePort() : port;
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
            foreach (var pair in environment) start.EnvironmentVariables[pair.Key] = pair.Value;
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
            _adfs.Close();
            Execute(Server, "DROP DATABASE IF EXISTS " + _native);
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
        public void WithAdfsAPageSendsAnAnonymousUserToTheAdfsSignInOfItsRealm()
        {
            var answer = _hosts.Get(_hosts.AdfsWebUrl + "Index.aspx");

            Assert.Equal(HttpStatusCode.Found, answer.StatusCode);
            var signIn = answer.Headers.Location;
            Assert.Equal(_hosts.AdfsUrl + "adfs/ls/", signIn.GetLeftPart(UriPartial.Path));
            var query = System.Web.HttpUtility.ParseQueryString(signIn.Query);
            Assert.Equal("wsignin1.0", query["wa"]);
            Assert.Equal(_hosts.AdfsWebUrl, query["wtrealm"]);
            Assert.Equal(_hosts.AdfsWebUrl + "Index.aspx", query["wctx"]);
        }

        [Fact]
        public void KcsBlankHandsOutNoSettingThatThePagesDoNotAsk()
        {
            using (var client = new WebClient())
            {
                client.Headers[HttpRequestHeader.AcceptLanguage] = "nl-NL";

                // A setting of each site's Web.config, which the page answers as any key it does not know.
                foreach (var url in new[] { _hosts.WebUrl, _hosts.ConsoleUrl })
                {
                    Assert.Equal("nl-NL", client.DownloadString(url + "Blank.aspx?appsettingkey=EnableSecureConnection"));
                }
            }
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
