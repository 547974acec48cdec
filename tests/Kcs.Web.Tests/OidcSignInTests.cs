using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using Xunit;

namespace Kcs.Web.Tests
{
    /// <summary>
    /// The KCS pages (166) signing in through OpenID Connect (169's module, set up by 226 from the OIDC
    /// settings and the site's address `KcsApplicationUrl` of a migrated Native database), and an OpenID Connect provider
    /// (<see cref="OidcProvider"/>) on 127.0.0.1.
    /// </summary>
    public sealed class OidcHosts : IDisposable
    {
        public const string ClientId = "kcs-web";
        public const string ClientSecret = "kcs-web-secret";
        public const string UserName = "tester@example.org";
        static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
        readonly OidcProvider _provider = new OidcProvider(ClientId, ClientSecret, UserName);
        readonly string _native = "kcstest_oid_" + Guid.NewGuid().ToString("N").Substring(0, 12);
        Process _host;

        public string WebUrl { get; }
        public string ProviderUrl { get; }

        public OidcHosts()
        {
            ProviderUrl = _provider.Url;

            Execute(Server, "CREATE DATABASE " + _native);
            Dorneno.Kcs.Databases.MigratorApp.Program.Run("MySql", Server + ";database=" + _native, "Dorneno.Kcs.Databases.Native.dll", TextWriter.Null);
            var settings = new Dictionary<string, string>
            {
                ["OIDC-METADATAURL"] = ProviderUrl + ".well-known/openid-configuration",
                ["OIDC-CLIENTID"] = ClientId,
                ["OIDC-CLIENTSECRET"] = ClientSecret,
            };
            int i = 0;
            foreach (var setting in settings)
            {
                Execute(Server + ";database=" + _native, "INSERT INTO ConfigurationVariable (ConfigurationVariableId, Name, Value, Fqdn, ValueType) VALUES (@id, @name, @value, 'Dorneno.Kcs.Users.Authentication.Oidc', 0)",
                    ("@id", "b000000000000000000000000000000" + (++i)), ("@name", setting.Key), ("@value", setting.Value));
            }

            int port = FreePort();
            WebUrl = "http://127.0.0.1:" + port + "/";
            Execute(Server + ";database=" + _native, "INSERT INTO ApplicationSettingsCategory (ApplicationSettingsCategoryId, Category) VALUES ('c0000000000000000000000000000001', 'General')");
            Execute(Server + ";database=" + _native, "INSERT INTO ApplicationSettings (ApplicationSettingId, ApplicationSettingsCategoryId, SettingKey, SettingValue, ValueType, IsEnvironmentDependant) VALUES ('a0000000000000000000000000000001', 'c0000000000000000000000000000001', 'KcsApplicationUrl', @url, 0, 0)",
                ("@url", WebUrl));

            var bin = AppDomain.CurrentDomain.BaseDirectory;
            var parts = Path.GetFullPath(Path.Combine(bin, "..", "..", "..", ".."));
            var builder = new MySqlConnectionStringBuilder(Server);
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(bin, "Xsp4Host.exe") + "\" --root \"" + Path.Combine(parts, "166_DornenoKcsWeb") + "\" --port " + port)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = bin,
            };
            start.EnvironmentVariables["ALDEVIK_EnvironmentType"] = "container";
            start.EnvironmentVariables["ALDEVIK_DatabaseType"] = "MYS";
            start.EnvironmentVariables["ALDEVIK_AuthenticationMode"] = "OIDC";
            start.EnvironmentVariables["ALDEVIK_DatabaseServer"] = builder.Server;
            start.EnvironmentVariables["ALDEVIK_DatabaseNative"] = _native;
            start.EnvironmentVariables["ALDEVIK_DatabaseNativeUser"] = builder.UserID;
            start.EnvironmentVariables["ALDEVIK_DatabaseNativePassword"] = builder.Password;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            // As on .NET, "/Index.aspx" is a relative address (Mono takes it for a file path), so the sign-in returns to it.
            start.EnvironmentVariables["MONO_URI_DOTNETRELATIVEORABSOLUTE"] = "true";
            _host = Process.Start(start);
            var watch = Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(60))
            {
                try
                {
                    using (var client = new WebClient()) client.DownloadString(WebUrl + "UnexpectedError.aspx");
                    break;
                }
                catch (WebException)
                {
                    System.Threading.Thread.Sleep(300);
                }
            }
        }

        static int FreePort()
        {
            return OidcProvider.FreePort();
        }

        static void Execute(string connectionString, string sql, params (string Name, string Value)[] parameters)
        {
            using (var connection = new MySqlConnection(connectionString))
            {
                connection.Open();
                var command = new MySqlCommand(sql, connection);
                foreach (var parameter in parameters) command.Parameters.AddWithValue(parameter.Name, parameter.Value);
                command.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            if (_host != null && !_host.HasExited)
            {
                _host.StandardInput.WriteLine();
                if (!_host.WaitForExit(10000)) _host.Kill();
            }
            _provider.Dispose();
            Execute(Server, "DROP DATABASE IF EXISTS " + _native);
        }
    }

    public class OidcSignInTests : IClassFixture<OidcHosts>
    {
        readonly OidcHosts _hosts;

        public OidcSignInTests(OidcHosts hosts)
        {
            _hosts = hosts;
        }

        [Fact]
        public void ASignInThroughTheOidcProviderGivesTheUserASession()
        {
            var cookies = new CookieContainer();
            using (var client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, CookieContainer = cookies }) { Timeout = TimeSpan.FromSeconds(60) })
            {
                // An anonymous user is sent to the provider, which sends them back with a code.
                var answer = client.GetAsync(_hosts.WebUrl + "Index.aspx").Result;
                Assert.Equal(HttpStatusCode.Found, answer.StatusCode);
                Assert.StartsWith(_hosts.ProviderUrl + "authorize?", answer.Headers.Location.OriginalString);
                answer = client.GetAsync(answer.Headers.Location).Result;
                Assert.Equal(HttpStatusCode.Found, answer.StatusCode);
                Assert.StartsWith(_hosts.WebUrl + "OidcAuth.ashx?code=", answer.Headers.Location.OriginalString);

                // The site takes the id_token for the code and returns the user to the page asked for.
                answer = client.GetAsync(answer.Headers.Location).Result;
                Assert.Equal(HttpStatusCode.Found, answer.StatusCode);
                Assert.Equal("/Index.aspx", answer.Headers.Location.OriginalString);

                // Signed in: the page now sends the user to the app, and the user's sign-in is handed to it.
                answer = client.GetAsync(_hosts.WebUrl + "Index.aspx").Result;
                Assert.Equal(HttpStatusCode.Found, answer.StatusCode);
                Assert.Equal("/app.html", answer.Headers.Location.OriginalString);
                var user = client.GetStringAsync(_hosts.WebUrl + "Blank.aspx?appsettingkey=enableoidc").Result.Split('|');
                Assert.Equal("true", user[0]);
                Assert.StartsWith(OidcHosts.UserName + "|", Dorneno.Kcs.Core.Global.Cryptographer.Decrypt(user[1]));
            }
        }
    }
}
