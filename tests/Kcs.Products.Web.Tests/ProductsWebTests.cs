using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Repository;
using Microsoft.AspNet.SignalR.Client;
using Microsoft.AspNet.SignalR.Client.Transports;
using MySql.Data.MySqlClient;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Kcs.Products.Web.Tests
{
    /// <summary>
    /// A fresh Native database with the GXPublic connector's settings pointing at a catalogue
    /// stand-in (an OpenSearch feed of the products it keeps), the Products Coordinator and the
    /// GXPublic connector under Mono, and the products and prefill web part (126) served by xsp4,
    /// all on one queue folder.
    /// </summary>
    public sealed class ProductsWebPrograms : IDisposable
    {
        internal static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
        readonly List<Process> _programs = new List<Process>();
        readonly HttpListener _catalogue = new HttpListener();
        public readonly ConcurrentDictionary<string, string> Products = new ConcurrentDictionary<string, string>();
        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "kcs-products-web-tests-" + Guid.NewGuid().ToString("N"));
        public string NativeDatabase { get; } = "kcstest_pwn_" + Guid.NewGuid().ToString("N").Substring(0, 12);
        public string CdrDatabase { get; } = "kcstest_pwc_" + Guid.NewGuid().ToString("N").Substring(0, 12);
        public string WebUrl { get; }
        readonly string _catalogueUrl;

        public ProductsWebPrograms()
        {
            WebUrl = "http://127.0.0.1:" + FreePort() + "/";
            _catalogueUrl = "http://127.0.0.1:" + FreePort() + "/";
            // The web API's OData service, which the session check reads: every session is the
            // tester's.
            _catalogue.Prefixes.Add(_catalogueUrl);
            _catalogue.Start();
            _catalogue.BeginGetContext(Answer, null);
            var builder = new MySqlConnectionStringBuilder(Server);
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
            Execute("CREATE DATABASE " + NativeDatabase);
            Dorneno.Kcs.Databases.MigratorApp.Program.Run("MySql", Server + ";database=" + NativeDatabase, "Dorneno.Kcs.Databases.Native.dll", TextWriter.Null);
            Execute("CREATE DATABASE " + CdrDatabase);
            Dorneno.Kcs.Databases.MigratorApp.Program.Run("MySql", Server + ";database=" + CdrDatabase, "Dorneno.Kcs.Databases.Cdr.dll", TextWriter.Null);
            var gxPublic = new Dorneno.Kcs.Products.GXPublic.DefaultConfigurationSettings().GetSettingsList();
            gxPublic.First(s => s.Name == "HANDLERENABLED").Value = "TRUE";
            gxPublic.First(s => s.Name == "OPENSEARCHURL").Value = _catalogueUrl + "search?query=%QUERY%";
            gxPublic.First(s => s.Name == "XMLURL").Value = _catalogueUrl + "product?objectid=%ID%";
            gxPublic.First(s => s.Name == "BASEURL").Value = _catalogueUrl;
            foreach (var setting in gxPublic.Where(s => s.IsEncrypted && !string.IsNullOrEmpty(s.Value)))
            {
                setting.Value = Cryptographer.Encrypt(setting.Value);
            }
            using (var persistenceManager = new PersistenceManager())
            using (var native = persistenceManager.NativePersistenceManager())
            {
                native.Save<ConfigurationVariable>(ConfigurationVariable.FromDto(gxPublic));
            }
            Execute("INSERT INTO " + NativeDatabase + ".ApplicationSettingsCategory (ApplicationSettingsCategoryId, Category) VALUES ('c0000000000000000000000000000001', 'General')");
            Execute("INSERT INTO " + NativeDatabase + ".ApplicationSettings (ApplicationSettingId, ApplicationSettingsCategoryId, SettingKey, SettingValue, ValueType, IsEnvironmentDependant) VALUES ('a0000000000000000000000000000001', 'c0000000000000000000000000000001', 'ODataBaseURL', @url, 0, 0)", _catalogueUrl + "odata/");

            Start("Dorneno.Kcs.Products.Coordinator.exe", "", environment);
            Start("Dorneno.Kcs.Products.GXPublic.exe", "", environment);
            var parts = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", ".."));
            Start("Xsp4Host.exe", "--root \"" + Path.Combine(parts, "126_part") + "\" --port " + new Uri(WebUrl).Port, environment);
            var subscriptions = Path.Combine(Folder, "subscriptions.json");
            var watch = Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(90) && Failure == null
                && !(File.Exists(subscriptions) && ReadShared(subscriptions).Contains("dorneno.kcs.products.gxpublic") && Answers(WebUrl + "signalr/ping")))
            {
                System.Threading.Thread.Sleep(300);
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

        /// <summary>The catalogue's OpenSearch feed: every product whose name holds the query.</summary>
        void Answer(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = _catalogue.EndGetContext(result);
                _catalogue.BeginGetContext(Answer, null);
            }
            catch (Exception)
            {
                return;
            }
            var query = (context.Request.QueryString["query"] ?? string.Empty).ToLowerInvariant();
            string body = string.Empty;
            if (context.Request.Url.AbsolutePath.EndsWith("/SessionTokens"))
            {
                var id = (context.Request.QueryString["$filter"] ?? "").Split('\'').Skip(1).FirstOrDefault();
                body = Newtonsoft.Json.JsonConvert.SerializeObject(new[] { new { Id = id, UserId = "0f1e2d3c4b5a69788796a5b4c3d2e1f0", LogOnName = "tester", Expires = DateTime.UtcNow.AddHours(1) } });
            }
            else if (context.Request.Url.AbsolutePath.EndsWith("/ApplicationSettings") && (context.Request.QueryString["$filter"] ?? "").Contains("AuditSettings"))
            {
                // The audit settings: product searches are logged with their criteria.
                var audit = "<AuditConfiguration><Domain Name=\"" + StringFunctions.ToString(EntityFqdn.Products) + "\"><Action Type=\"" + (int)MessageActionType.Query + "\" LogMessage=\"true\" LogContent=\"true\" /></Domain></AuditConfiguration>";
                body = Newtonsoft.Json.JsonConvert.SerializeObject(new[] { new { SETTINGVALUE = audit } });
            }
            else if (context.Request.Url.AbsolutePath.StartsWith("/odata/"))
            {
                body = "[]";
            }
            else if (context.Request.Url.AbsolutePath.StartsWith("/search"))
            {
                var found = Products.Where(p => p.Value.ToLowerInvariant().Contains(query)).ToList();
                body = "<feed xmlns=\"http://www.w3.org/2005/Atom\" xmlns:os=\"http://a9.com/-/spec/opensearch/1.1/\"><os:totalResults>" + found.Count
                    + "</os:totalResults><os:itemsPerPage>" + Math.Max(found.Count, 1) + "</os:itemsPerPage>"
                    + string.Concat(found.Select(p => "<entry><id>" + p.Key + "</id><title>" + SecurityElement.Escape(p.Value) + "</title><link href=\"" + _catalogueUrl + "p/" + p.Key + "\"/></entry>"))
                    + "</feed>";
            }
            else if (context.Request.Url.AbsolutePath.StartsWith("/product"))
            {
                // A product's detail: the products related to it.
                body = "<product><gerelateerdeproducten>" + string.Concat(Products.Keys.Where(k => k != context.Request.QueryString["objectid"]).Select(k => "<id>" + k + "</id>")) + "</gerelateerdeproducten></product>";
            }
            else
            {
                context.Response.StatusCode = 404;
            }
            var bytes = Encoding.UTF8.GetBytes(body);
            context.Response.ContentType = "application/xml";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        public void Dispose()
        {
            foreach (var program in _programs.Where(p => !p.HasExited))
            {
                program.StandardInput.WriteLine();
                if (!program.WaitForExit(10000)) program.Kill();
            }
            _catalogue.Close();
            Execute("DROP DATABASE IF EXISTS " + NativeDatabase);
            Execute("DROP DATABASE IF EXISTS " + CdrDatabase);
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }

        void Start(string exeName, string arguments, Dictionary<string, string> environment)
        {
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exeName);
            bool mono = Type.GetType("Mono.Runtime") != null;
            var start = new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + arguments)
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

        static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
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

        static string ReadShared(string path)
        {
            try
            {
                using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                using (var reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (IOException)
            {
                return string.Empty;
            }
        }

        static void Execute(string sql, string url = null)
        {
            using (var connection = new MySqlConnection(Server))
            {
                connection.Open();
                var command = new MySqlCommand(sql, connection);
                command.Parameters.AddWithValue("@url", url);
                command.ExecuteNonQuery();
            }
        }
    }

    /// <summary>
    /// The products web part's hub: a SignalR client's product search reaches the GXPublic
    /// connector through the Products Coordinator, and the products found come back to it.
    /// </summary>
    public class ProductsWebTests : IClassFixture<ProductsWebPrograms>
    {
        readonly ProductsWebPrograms _programs;

        public ProductsWebTests(ProductsWebPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task AdvancedSearchOfTheHubAnswersTheClientWithTheCatalogueProductAndItsDetail()
        {
            var word = "passport" + Guid.NewGuid().ToString("N").Substring(0, 8);
            _programs.Products["gx-1"] = "Apply for a " + word;
            _programs.Products["gx-2"] = "Waste container";
            using (var connection = new HubConnection(_programs.WebUrl, new Dictionary<string, string> { ["SessionId"] = Guid.NewGuid().ToString("N"), ["UICulture"] = "nl-NL" }))
            {
                var hub = connection.CreateHubProxy("KcsHub");
                var found = new TaskCompletionSource<JArray>(TaskCreationOptions.RunContinuationsAsynchronously);
                hub.On<JArray, string>("searchResultFound", (list, messageId) =>
                {
                    if (list != null && list.Count > 0) found.TrySetResult(list);
                });
                await connection.Start(new LongPollingTransport());
                var search = new JObject { ["StringCriteriaList"] = new JArray(new JObject { ["Name"] = "Dorneno.Kcs.Products.Dtos.ProductDto.Name", ["Value"] = word }) };
                await hub.Invoke("AdvancedSearch", search, null, "m-" + Guid.NewGuid().ToString("N"));
                Assert.True(await Task.WhenAny(found.Task, Task.Delay(TimeSpan.FromSeconds(60))) == found.Task, "No product reached the client" + (_programs.Failure == null ? "" : ": " + _programs.Failure));

                var product = Assert.Single(found.Task.Result);
                Assert.Equal("gx-1", (string)product["Id"]);
                Assert.Equal("Apply for a " + word, (string)product["Name"]);

                var detailed = new TaskCompletionSource<JToken>(TaskCreationOptions.RunContinuationsAsynchronously);
                hub.On<JToken>("productDetailResponse", detail => detailed.TrySetResult(detail));
                await hub.Invoke("FetchDetail", product);
                Assert.True(await Task.WhenAny(detailed.Task, Task.Delay(TimeSpan.FromSeconds(60))) == detailed.Task, "No product detail reached the client");
                Assert.Equal(new[] { "gx-1", "False" }, new[] { (string)detailed.Task.Result["Id"], (string)detailed.Task.Result["Partial"] });
                Assert.Contains("gx-2", detailed.Task.Result["RelatedEntityList"].Select(r => (string)r["EntityId"]));
            }
            // The Coordinator's LogMessageHandler kept the audited search, with its criteria, in the Cdr.
            using (var connection = new MySqlConnection(ProductsWebPrograms.Server + ";database=" + _programs.CdrDatabase))
            {
                connection.Open();
                var command = new MySqlCommand("SELECT CONCAT(Name, ' ', UserId, ' ', Content) FROM MessageLog WHERE Content LIKE @word", connection);
                command.Parameters.AddWithValue("@word", "%" + word + "%");
                var watch = Stopwatch.StartNew();
                while (command.ExecuteScalar() == null && watch.Elapsed < TimeSpan.FromSeconds(10)) await Task.Delay(200);
                Assert.Equal("Dorneno.Kcs.Products.Messages.SearchProductRequest 0f1e2d3c4b5a69788796a5b4c3d2e1f0 " + word, command.ExecuteScalar());
            }
        }
    }
}
