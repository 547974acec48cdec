using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Dorneno.Kcs.Configuration.Entities;
using Dorneno.Kcs.ContactHistory.Cdr;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Users.Dtos;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Kcs.Web.Tests
{
    /// <summary>
    /// Migrated Native and Cdr databases with the Cdr's handler settings, the ContactHistory
    /// Coordinator and Cdr, an OData service that knows one session of a user who may view every
    /// contact history, and the ContactHistory web part (408) and the web API (167) under the
    /// ASP.NET host.
    /// </summary>
    [CollectionDefinition("web")]
    public class WebCollection : ICollectionFixture<WebPrograms>
    {
    }

    public sealed class WebPrograms : IDisposable
    {
        public const string UserId = "0f1e2d3c4b5a69788796a5b4c3d2e1f0";
        public const string CdrQueue = "dorneno.kcs.contacthistory.cdr";
        static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
        readonly string _suffix = Guid.NewGuid().ToString("N").Substring(0, 12);
        readonly List<Process> _programs = new List<Process>();
        readonly HttpListener _odata = new HttpListener();

        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "kcs-web-tests-" + Guid.NewGuid().ToString("N"));
        public string WebUrl { get; }
        public string ApiUrl { get; }
        /// <summary>A second installation of the web API, whose Web.config sets its own basic-authentication password.</summary>
        public string OwnPasswordApiUrl { get; }
        public const string OwnPassword = "a password: of this installation";
        string NativeDatabase => "kcstest_whn_" + _suffix;
        string CdrDatabase => "kcstest_whc_" + _suffix;

        public WebPrograms()
        {
            var builder = new MySqlConnectionStringBuilder(Server);
            int webPort = FreePort(), apiPort = FreePort(), odataPort = FreePort(), rssPort = FreePort(), ownPasswordApiPort = FreePort();
            WebUrl = "http://127.0.0.1:" + webPort + "/";
            ApiUrl = "http://127.0.0.1:" + apiPort + "/";
            OwnPasswordApiUrl = "http://127.0.0.1:" + ownPasswordApiPort + "/";
            var environment = new Dictionary<string, string>
            {
                ["REBUS_MSMQ_FOLDER"] = Folder,
                ["ALDEVIK_DatabaseType"] = "MYS",
                ["ALDEVIK_EnvironmentType"] = "container",
                ["ALDEVIK_Folder"] = Folder,
                ["ALDEVIK_ApplicationUrl"] = WebUrl,
                ["ALDEVIK_DatabaseServer"] = builder.Server,
                ["ALDEVIK_DatabaseNative"] = NativeDatabase,
                ["ALDEVIK_DatabaseNativeUser"] = builder.UserID,
                ["ALDEVIK_DatabaseNativePassword"] = builder.Password,
                ["ALDEVIK_DatabaseCdr"] = CdrDatabase,
                ["ALDEVIK_DatabaseCdrUser"] = builder.UserID,
                ["ALDEVIK_DatabaseCdrPassword"] = builder.Password,
                ["MONO_IOMAP"] = "all",
            };
            foreach (var pair in environment)
            {
                Environment.SetEnvironmentVariable(pair.Key, pair.Value);
            }
            Execute(Server, "CREATE DATABASE " + NativeDatabase);
            Execute(Server, "CREATE DATABASE " + CdrDatabase);
            Dorneno.Kcs.Databases.MigratorApp.Program.Run("MySql", Server + ";database=" + NativeDatabase, "Dorneno.Kcs.Databases.Native.dll", TextWriter.Null);
            Dorneno.Kcs.Databases.MigratorApp.Program.Run("MySql", Server + ";database=" + CdrDatabase, "Dorneno.Kcs.Databases.Cdr.dll", TextWriter.Null);
            var settings = new DefaultConfigurationSettings().GetSettingsList();
            settings.First(s => s.Name == "RSSSERVICEPORTNUMBER").Value = rssPort.ToString();
            using (var persistenceManager = new PersistenceManager())
            using (var native = persistenceManager.NativePersistenceManager())
            {
                native.Save<ConfigurationVariable>(ConfigurationVariable.FromDto(settings));
            }

            _odata.Prefixes.Add("http://127.0.0.1:" + odataPort + "/odata/");
            _odata.Start();
            _odata.BeginGetContext(AnswerOData, null);
            Execute(Server + ";database=" + NativeDatabase, "INSERT INTO ApplicationSettingsCategory (ApplicationSettingsCategoryId, Category) VALUES ('c0000000000000000000000000000001', 'General')");
            Execute(Server + ";database=" + NativeDatabase, "INSERT INTO ApplicationSettings (ApplicationSettingId, ApplicationSettingsCategoryId, SettingKey, SettingValue, ValueType, IsEnvironmentDependant) VALUES ('a0000000000000000000000000000001', 'c0000000000000000000000000000001', 'ODataBaseURL', @url, 0, 0)",
                "http://127.0.0.1:" + odataPort + "/odata/");
            Execute(Server + ";database=" + NativeDatabase, "INSERT INTO ApplicationSettings (ApplicationSettingId, ApplicationSettingsCategoryId, SettingKey, SettingValue, ValueType, IsEnvironmentDependant) VALUES ('a0000000000000000000000000000002', 'c0000000000000000000000000000001', 'KcsApplicationUrl', @url, 0, 0)", WebUrl);

            var bin = AppDomain.CurrentDomain.BaseDirectory;
            Start(Path.Combine(bin, "Dorneno.Kcs.ContactHistory.Coordinator.exe"), "", environment);
            Start(Path.Combine(bin, "Dorneno.Kcs.ContactHistory.Cdr.exe"), "", environment);
            var parts = Path.GetFullPath(Path.Combine(bin, "..", "..", "..", ".."));
            Start(Path.Combine(bin, "Xsp4Host.exe"), "--root \"" + Path.Combine(parts, "408_Web") + "\" --port " + webPort, environment);
            // The web API installed as the installer lays it out, its Web.config pointing at the Cdr's RSS service.
            var api = Path.Combine(Folder, "Web", "Dorneno.Kcs.Web.Api");
            Directory.CreateDirectory(Path.Combine(api, "bin"));
            foreach (var file in Directory.GetFiles(Path.Combine(parts, "167_DornenoKcsWebApi", "bin")))
            {
                File.Copy(file, Path.Combine(api, "bin", Path.GetFileName(file)));
            }
            File.Copy(Path.Combine(parts, "167_DornenoKcsWebApi", "Global.asax"), Path.Combine(api, "Global.asax"));
            File.WriteAllText(Path.Combine(api, "Web.config"), File.ReadAllText(Path.Combine(parts, "167_DornenoKcsWebApi", "Web.config")).Replace(":12312/", ":" + rssPort + "/"));
            // Signed in through OIDC: the web API hands on the user of the session cookie.
            Start(Path.Combine(bin, "Xsp4Host.exe"), "--root \"" + api + "\" --port " + apiPort, new Dictionary<string, string>(environment) { ["ALDEVIK_AuthenticationMode"] = "OIDC" });
            var ownPasswordApi = Path.Combine(Folder, "Web", "OwnPassword");
            Directory.CreateDirectory(Path.Combine(ownPasswordApi, "bin"));
            foreach (var file in Directory.GetFiles(Path.Combine(api, "bin")))
            {
                File.Copy(file, Path.Combine(ownPasswordApi, "bin", Path.GetFileName(file)));
            }
            File.Copy(Path.Combine(api, "Global.asax"), Path.Combine(ownPasswordApi, "Global.asax"));
            File.WriteAllText(Path.Combine(ownPasswordApi, "Web.config"), File.ReadAllText(Path.Combine(api, "Web.config")).Replace("<appSettings>", "<appSettings><add key=\"BasicAuthPassword\" value=\"" + OwnPassword + "\" />"));
            Start(Path.Combine(bin, "Xsp4Host.exe"), "--root \"" + ownPasswordApi + "\" --port " + ownPasswordApiPort, environment);
            // Ready once the Cdr's subscription to the searches is stored and the web part answers.
            var subscriptions = Path.Combine(Folder, "subscriptions.json");
            var watch = Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(90) && Failure == null
                && !(File.Exists(subscriptions) && File.ReadAllText(subscriptions).Contains(CdrQueue) && Answers(WebUrl + "signalr/ping") && Answers(ApiUrl + "AppData?param=versionNumber&sessionId=s") && Answers(OwnPasswordApiUrl + "AppData?param=versionNumber&sessionId=s")))
            {
                System.Threading.Thread.Sleep(500);
            }
        }

        public string Failure
        {
            get
            {
                var stopped = _programs.FirstOrDefault(p => p.HasExited);
                return stopped == null ? null : stopped.StartInfo.Arguments + " stopped: " + stopped.StandardOutput.ReadToEnd();
            }
        }

        public void Dispose()
        {
            foreach (var program in _programs.Where(p => !p.HasExited))
            {
                program.StandardInput.WriteLine();
                if (!program.WaitForExit(10000)) program.Kill();
            }
            _odata.Close();
            Execute(Server, "DROP DATABASE IF EXISTS " + NativeDatabase);
            Execute(Server, "DROP DATABASE IF EXISTS " + CdrDatabase);
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }

        /// <summary>The web API's OData: every session belongs to the user, who may view any contact history.</summary>
        void AnswerOData(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = _odata.EndGetContext(result);
                _odata.BeginGetContext(AnswerOData, null);
            }
            catch (Exception)
            {
                return;
            }
            object answer = new object[0];
            var path = context.Request.Url.AbsolutePath;
            var id = (context.Request.QueryString["$filter"] ?? "").Split('\'').Skip(1).FirstOrDefault();
            if (path.EndsWith("/SessionTokens"))
            {
                answer = new[] { new SessionToken { Id = id, UserId = UserId, LogOnName = "tester", Expires = DateTime.UtcNow.AddHours(1) } };
            }
            else if (path.EndsWith("/UserPrivilegeData"))
            {
                var privileges = new PrivilegeDataDto();
                privileges.EntityPrivileges.Add(new EntityPrivilegeDto { EntityFqdn = "Dorneno.Kcs.ContactHistory.Entities.ContactMoment" });
                privileges.EntityPrivileges[0].privilegeItems.Add(new PrivilegeSetItemDto { Privilege = new PrivilegeDto { OperationType = OperationType.CanViewAnyContactHistory }, Allow = true });
                answer = new[] { new { Id = id, PrivilegeData = JsonConvert.SerializeObject(privileges) } };
            }
            var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer));
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        static bool Answers(string url)
        {
            try
            {
                using (var client = new WebClient()) client.DownloadString(url);
                return true;
            }
            catch (WebException)
            {
                return false;
            }
        }

        static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        void Start(string exe, string arguments, Dictionary<string, string> environment)
        {
            bool mono = Type.GetType("Mono.Runtime") != null;
            var start = new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\" " + arguments : arguments)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = Path.GetDirectoryName(exe),
            };
            foreach (var pair in environment)
            {
                start.EnvironmentVariables[pair.Key] = pair.Value;
            }
            _programs.Add(Process.Start(start));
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
    }
}
