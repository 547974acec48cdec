using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Configuration.Entities;
using Dorneno.Kcs.Configuration.Messages;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SystemComponents.Dtos;
using Dorneno.Kcs.SystemComponents.Messages;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using Rebus.Activation;
using Rebus.Config;
using Rebus.Routing.TypeBased;
using Rebus.Serialization.Json;
using Xunit;

// The programs and the test buses share the queue folder named in this process's environment.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Kcs.SystemComponents.Tests
{
    /// <summary>
    /// Fresh Native, Cdr and Cache databases made by the migrator, the components' default handler
    /// settings imported, and the Native and Cache components running under Mono on one queue folder.
    /// Their OData calls go to the system components' web API (150) under the ASP.NET host, which
    /// reads the session of the test user from the Cache database; the web API (167) asks it too.
    /// </summary>
    public sealed class SystemComponentPrograms : IDisposable
    {
        public const string NativeQueue = "dorneno.kcs.systemcomponents.native";
        public const string CacheQueue = "dorneno.kcs.systemcomponents.cache";
        public const string AiQueue = "dorneno.kcs.systemcomponents.ai";
        internal const string UserId = "0f1e2d3c4b5a69788796a5b4c3d2e1f0";
        internal const string SessionId = "s1";
        static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
        readonly string _suffix = Guid.NewGuid().ToString("N").Substring(0, 12);
        readonly List<Process> _programs = new List<Process>();
        readonly DcpAiService.SummarizeService _summarize;

        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "kcs-sc-tests-" + Guid.NewGuid().ToString("N"));
        public string NativeDatabase => "kcstest_scn_" + _suffix;
        public string CdrDatabase => "kcstest_scc_" + _suffix;
        public string CacheDatabase => "kcstest_sca_" + _suffix;
        public string ODataUrl { get; }
        public string ApiUrl { get; }

        public SystemComponentPrograms()
        {
            var builder = new MySqlConnectionStringBuilder(Server);
            var environment = new Dictionary<string, string>
            {
                ["REBUS_MSMQ_FOLDER"] = Folder,
                ["ALDEVIK_DatabaseType"] = "MYS",
                ["ALDEVIK_EnvironmentType"] = "container",
                ["ALDEVIK_Folder"] = Folder,
                ["ALDEVIK_DatabaseServer"] = builder.Server,
                ["MONO_IOMAP"] = "all",
            };
            foreach (var kind in new[] { "Native", "Cdr", "Cache" })
            {
                environment["ALDEVIK_Database" + kind] = Database(kind);
                environment["ALDEVIK_Database" + kind + "User"] = builder.UserID;
                environment["ALDEVIK_Database" + kind + "Password"] = builder.Password;
            }
            foreach (var pair in environment)
            {
                Environment.SetEnvironmentVariable(pair.Key, pair.Value);
            }
            foreach (var kind in new[] { "Native", "Cdr", "Cache" })
            {
                Execute(Server, "CREATE DATABASE " + Database(kind));
                Dorneno.Kcs.Databases.MigratorApp.Program.Run("MySql", Server + ";database=" + Database(kind), "Dorneno.Kcs.Databases." + kind + ".dll", TextWriter.Null);
            }

            // The handler settings, as the configuration manager imports them at setup.
            var settings = new List<ConfigurationVariableDto>();
            settings.AddRange(new Dorneno.Kcs.SystemComponents.Native.DefaultConfigurationSettings().GetSettingsList());
            settings.AddRange(new Dorneno.Kcs.SystemComponents.Cache.DefaultConfigurationSettings().GetSettingsList());
            // The AI component's summarize service is the stand-in on this machine.
            var dcp = "http://127.0.0.1:" + FreePort() + "/dcp/";
            _summarize = new DcpAiService.SummarizeService(dcp);
            var ai = new Dorneno.Kcs.SystemComponents.AI.DefaultConfigurationSettings().GetSettingsList();
            ai.First(v => v.Name == "DCPAICONFIGURATION").Value = "<Configurations><Configuration Name='SUMMARIZE' ClientId='kcs' ClientSecret='secret' Scope='summarize'"
                + " Model='plain' APIPayload='[\"summary\"]' APIURL='" + dcp + "summarize' TokenURL='" + dcp + "token'></Configuration></Configurations>";
            settings.AddRange(ai);
            // The manager stores the value of an encrypted setting encrypted.
            foreach (var variable in settings.Where(v => v.IsEncrypted))
            {
                variable.Value = Cryptographer.Encrypt(variable.Value);
            }
            using (var persistenceManager = new PersistenceManager())
            using (var native = persistenceManager.NativePersistenceManager())
            {
                native.Save<ConfigurationVariable>(ConfigurationVariable.FromDto(settings));
            }

            // The OData service (150): session "s1" is the test user's, who has no privilege, and
            // application settings are read from the Native database.
            int odataPort = FreePort(), apiPort = FreePort();
            ODataUrl = "http://127.0.0.1:" + odataPort + "/odata/";
            ApiUrl = "http://127.0.0.1:" + apiPort + "/";
            Execute(Server + ";database=" + NativeDatabase, "INSERT INTO ApplicationSettingsCategory (ApplicationSettingsCategoryId, Category) VALUES ('c0000000000000000000000000000001', 'General')");
            InsertSetting("a0000000000000000000000000000001", "ODataBaseURL", ODataUrl);
            InsertSession(SessionId, UserId, "tester", DateTime.UtcNow.AddHours(12));
            Execute(Server + ";database=" + CacheDatabase, "INSERT INTO UserPrivilegeData (UserId, PrivilegeData) VALUES ('" + UserId + "', '{}')");

            var parts = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", ".."));
            Start("Xsp4Host.exe", "--root \"" + Path.Combine(parts, "150_DornenoKcsSystemComponentsWebApi") + "\" --port " + odataPort, environment);
            Start("Xsp4Host.exe", "--root \"" + Path.Combine(parts, "167_DornenoKcsWebApi") + "\" --port " + apiPort, environment);
            Start("Dorneno.Kcs.SystemComponents.Native.exe", "", environment);
            Start("Dorneno.Kcs.SystemComponents.Cache.exe", "", environment);
            Start("Dorneno.Kcs.SystemComponents.AI.exe", "", environment);
            // The components are ready once their input queues exist, the web APIs once they answer.
            var watch = Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(90) && _programs.All(p => !p.HasExited)
                && !(new[] { NativeQueue, CacheQueue, AiQueue }.All(q => Directory.Exists(Path.Combine(Folder, q)))
                    && Answers(ODataUrl + "SessionTokens") && Answers(ApiUrl + "AppData?param=versionNumber&sessionId=" + SessionId)))
            {
                System.Threading.Thread.Sleep(200);
            }
        }

        string Database(string kind) => kind == "Native" ? NativeDatabase : kind == "Cdr" ? CdrDatabase : CacheDatabase;

        public void InsertSetting(string id, string key, string value)
        {
            using (var connection = new MySqlConnection(Server + ";database=" + NativeDatabase))
            {
                connection.Open();
                var insert = new MySqlCommand("INSERT INTO ApplicationSettings (ApplicationSettingId, ApplicationSettingsCategoryId, SettingKey, SettingValue, ValueType, IsEnvironmentDependant) VALUES (@id, 'c0000000000000000000000000000001', @key, @value, 0, 0)", connection);
                insert.Parameters.AddWithValue("@id", id);
                insert.Parameters.AddWithValue("@key", key);
                insert.Parameters.AddWithValue("@value", value);
                insert.ExecuteNonQuery();
            }
        }

        public void InsertTaskMailbox(string id, string name, string emailAddress, string handlers)
        {
            using (var connection = new MySqlConnection(Server + ";database=" + NativeDatabase))
            {
                connection.Open();
                var insert = new MySqlCommand("INSERT INTO TaskMailbox (TaskMailboxId, Name, EmailAddress, Handlers, IsActive) VALUES (@id, @name, @email, @handlers, 1)", connection);
                insert.Parameters.AddWithValue("@id", id);
                insert.Parameters.AddWithValue("@name", name);
                insert.Parameters.AddWithValue("@email", emailAddress);
                insert.Parameters.AddWithValue("@handlers", handlers);
                insert.ExecuteNonQuery();
            }
        }

        public void InsertSession(string id, string userId, string logOnName, DateTime expires)
        {
            using (var connection = new MySqlConnection(Server + ";database=" + CacheDatabase))
            {
                connection.Open();
                var insert = new MySqlCommand("INSERT INTO SessionToken (SessionTokenId, Expires, UserId, LogOnName) VALUES (@id, @expires, @user, @name)", connection);
                insert.Parameters.AddWithValue("@id", id);
                insert.Parameters.AddWithValue("@expires", expires);
                insert.Parameters.AddWithValue("@user", userId);
                insert.Parameters.AddWithValue("@name", logOnName);
                insert.ExecuteNonQuery();
            }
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

        public string Failure
        {
            get
            {
                var stopped = _programs.FirstOrDefault(p => p.HasExited);
                return stopped == null ? null : stopped.StartInfo.Arguments + " stopped: " + stopped.StandardOutput.ReadToEnd();
            }
        }

        /// <summary>
        /// A bus on the web hub's system components queue, which sends the system component and
        /// setting messages to the Native component and the cache refresh to the Cache component.
        /// </summary>
        public BuiltinHandlerActivator StartHub(Action<BuiltinHandlerActivator> handlers)
        {
            var hub = new BuiltinHandlerActivator();
            handlers(hub);
            Configure.With(hub)
                .Options(o => o.SetWorkerShutdownTimeout(TimeSpan.FromSeconds(1)))
                .Serialization(s => s.UseNewtonsoftJson(new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All }))
                .Transport(t => t.UseMsmq(HubQueueName.SYSTEMCOMPONENT))
                .Routing(r => r.TypeBased().MapAssemblyOf<SearchFavouriteRequest>(NativeQueue)
                    .Map<UpdateApplicationSettingRequest>(NativeQueue).Map<CacheKeywordPopularItemRequest>(CacheQueue).Map<SummarizeDocumentRequest>(AiQueue))
                .Start();
            return hub;
        }

        public List<string> Column(string database, string sql, string parameter)
        {
            var values = new List<string>();
            using (var connection = new MySqlConnection(Server + ";database=" + Database(database)))
            {
                connection.Open();
                var command = new MySqlCommand(sql, connection);
                command.Parameters.AddWithValue("@p", parameter);
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        values.Add(Convert.ToString(reader.GetValue(0)));
                    }
                }
            }
            return values;
        }

        public void Dispose()
        {
            foreach (var program in _programs.Where(p => !p.HasExited))
            {
                program.StandardInput.WriteLine();
                if (!program.WaitForExit(10000)) program.Kill();
            }
            _summarize?.Dispose();
            foreach (var kind in new[] { "Native", "Cdr", "Cache" })
            {
                Execute(Server, "DROP DATABASE IF EXISTS " + Database(kind));
            }
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }

        static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        void Start(string exeName, string arguments, Dictionary<string, string> environment)
        {
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exeName);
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

        static void Execute(string connectionString, string sql)
        {
            using (var connection = new MySqlConnection(connectionString))
            {
                connection.Open();
                new MySqlCommand(sql, connection).ExecuteNonQuery();
            }
        }
    }

    /// <summary>
    /// The Native and Cache components' jobs as the web hub asks for them; each answer arrives on
    /// the hub's queue or in the database the component keeps.
    /// </summary>
    public class SystemComponentsTests : IClassFixture<SystemComponentPrograms>
    {
        const string UserId = SystemComponentPrograms.UserId;
        const string SessionId = SystemComponentPrograms.SessionId;
        readonly SystemComponentPrograms _programs;

        public SystemComponentsTests(SystemComponentPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task UpdatingASystemSettingStoresItsNewValue()
        {
            _programs.InsertSetting("a0000000000000000000000000000002", "WelcomeText", "Hello");
            var answered = new TaskCompletionSource<UpdateApplicationSettingResponse>();
            using (var hub = _programs.StartHub(h => h.Handle<UpdateApplicationSettingResponse>(r => { answered.TrySetResult(r); return Task.CompletedTask; })))
            {
                await hub.Bus.Send(new UpdateApplicationSettingRequest
                {
                    ApplicationSettingDto = new ApplicationSettingDto { Key = "WelcomeText", Value = "Good morning" },
                    UserId = UserId, SessionId = SessionId, UICulture = "nl-NL",
                });

                Assert.Equal(ActionResult.Success, (await WithTimeout(answered.Task)).Result);
            }
            Assert.Equal(new[] { "Good morning" }, _programs.Column("Native", "select SettingValue from ApplicationSettings where SettingKey = @p", "WelcomeText"));
        }

        [Fact]
        public async Task AFavouriteMadeIsFoundInTheUsersFavourites()
        {
            var entityId = Guid.NewGuid().ToString("N");
            var found = new TaskCompletionSource<SearchFavouriteResponse>();
            using (var hub = _programs.StartHub(h => h.Handle<SearchFavouriteResponse>(r => { found.TrySetResult(r); return Task.CompletedTask; })))
            {
                await hub.Bus.Send(new MakeFavouriteRequest
                {
                    Mode = RecordOperationMode.New,
                    FavouriteDto = new FavouriteDto { EntityId = entityId, EntityType = EntityFqdn.Document, EntitySource = "Dorneno.Kcs.Documents.Cdr", EntityTitle = "Parking rules", CreatedBy = UserId },
                    UserId = UserId, SessionId = SessionId, UICulture = "nl-NL",
                });
                // Messages sent within one second may be taken in any order: search once it is stored.
                await WaitFor(() => _programs.Column("Cdr", "select EntityId from Favourite where EntityId = @p", entityId).Any());
                await hub.Bus.Send(new SearchFavouriteRequest { MessageId = "m-favourites", UserId = UserId, SessionId = SessionId, UICulture = "nl-NL" });

                var response = await WithTimeout(found.Task);
                var favourite = Assert.Single(response.FavouriteDtoList);
                Assert.Equal(entityId, favourite.EntityId);
                Assert.Equal("Parking rules", favourite.EntityTitle);
            }
        }

        [Fact]
        public async Task PopularKeywordsLoggedByNativeAreCachedByTheCacheComponent()
        {
            var keyword = "permit" + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (var hub = _programs.StartHub(h => { }))
            {
                for (int i = 0; i < 2; i++)
                {
                    await hub.Bus.Send(new LogKeywordPopularItemRequest(new KeywordPopularItemDto
                    {
                        Keyword = keyword, EntityId = "doc-1", EntitySource = "Dorneno.Kcs.Documents.Cdr", DisplayName = "Parking permit",
                        ContentType = EntityFqdn.Document, CreatedBy = UserId, CreatedDate = DateTime.Now,
                    }) { UserId = UserId, SessionId = SessionId, UICulture = "nl-NL" });
                }
                await WaitFor(() => _programs.Column("Cdr", "select count(*) from KeywordPopularItem where Keyword = @p", keyword).Single() == "2");

                await hub.Bus.Send(new CacheKeywordPopularItemRequest { UserId = UserId, SessionId = SessionId, UICulture = "nl-NL" });
                await WaitFor(() => _programs.Column("Cache", "select Count from CacheKeywordPopularItems where Keyword = @p", keyword).Any());
            }
            Assert.Equal(new[] { "2" }, _programs.Column("Cache", "select Count from CacheKeywordPopularItems where Keyword = @p", keyword));
        }

        [Fact]
        public async Task ADocumentIsSummarizedByTheAiService()
        {
            var answered = new TaskCompletionSource<SummarizeDocumentResponse>();
            using (var hub = _programs.StartHub(h => h.Handle<SummarizeDocumentResponse>(r => { answered.TrySetResult(r); return Task.CompletedTask; })))
            {
                await hub.Bus.Send(new SummarizeDocumentRequest
                {
                    Document = "The parking permit is renewed each year. A renewal costs 40 euro.",
                    UserId = UserId, SessionId = SessionId, UICulture = "nl-NL",
                });
                var response = await WithTimeout(answered.Task);

                Assert.True(response.Success, response.ErrorMessage);
                Assert.Equal("The parking permit is renewed each year.", response.SummarizedContent);
            }
        }

        [Fact]
        public void TheAiClientSecretIsStoredEncrypted()
        {
            var stored = _programs.Column("Native", "SELECT Value FROM ConfigurationVariable WHERE Name = @p", "DCPAICONFIGURATION");

            Assert.Single(stored);
            Assert.DoesNotContain("ClientSecret='secret'", stored[0]);
            Assert.Contains("ClientSecret='secret'", Cryptographer.Decrypt(stored[0]));
        }

        [Fact]
        public void TheWebApiChecksASessionAtTheSystemComponentsOData()
        {
            using (var client = new WebClient())
            {
                client.Headers["sessionToken"] = SessionId;
                var version = client.DownloadString(_programs.ApiUrl + "AppData?param=versionNumber");
                Assert.Equal("\"" + typeof(Dorneno.Kcs.Web.Api.WebApiApplication).Assembly.GetName().Version + "\"", version);
            }
            using (var client = new WebClient())
            {
                client.Headers["sessionToken"] = "s-unknown";
                var refused = Assert.Throws<WebException>(() => client.DownloadString(_programs.ApiUrl + "AppData?param=versionNumber"));
                Assert.Equal(HttpStatusCode.Unauthorized, ((HttpWebResponse)refused.Response).StatusCode);
            }
        }

        [Fact]
        public void AnODataFeedIsFilteredOrderedAndLimitedAsTheQueryAsks()
        {
            var user = Guid.NewGuid().ToString("N");
            _programs.InsertSession("s-" + user + "-1", user, "anne", DateTime.UtcNow.AddHours(1));
            _programs.InsertSession("s-" + user + "-2", user, "bert", DateTime.UtcNow.AddHours(1));
            _programs.InsertSession("s-" + user + "-3", user, "carl", DateTime.UtcNow.AddHours(-1));
            _programs.InsertSession("s-other", "someone-else", "dirk", DateTime.UtcNow.AddHours(1));
            using (var client = new WebClient())
            {
                var url = _programs.ODataUrl + "SessionTokens?$filter=USERID%20eq%20%27" + user + "%27%20and%20EXPIRES%20gt%20datetime%27"
                    + DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss") + "%27&$orderby=LOGONNAME%20desc&$top=1&callback=?";
                var answer = client.DownloadString(url);

                // JSONP, as the components strip it.
                var sessions = JsonConvert.DeserializeObject<SessionToken[]>(answer.TrimStart('?', '(').TrimEnd(')', ';'));
                Assert.Equal(new[] { "bert" }, sessions.Select(t => t.LogOnName));
                Assert.Equal(user, sessions[0].UserId);
            }
        }

        [Fact]
        public void AnApplicationSettingIsReadThroughTheODataAsItsSelectedName()
        {
            _programs.InsertSetting("a0000000000000000000000000000003", "KcsApplicationUrl", "http://127.0.0.1/kcs/");

            using (var settings = new Dorneno.Kcs.Configuration.ApplicationSettings())
            {
                Assert.Equal("http://127.0.0.1/kcs/", settings.GetApplicationSetting("KcsApplicationUrl"));
            }
        }

        [Fact]
        public void TheODataServesTheTaskMailboxesAndAnswersAtItsRoot()
        {
            _programs.InsertTaskMailbox("t0000000000000000000000000000001", "Permits (north)", "permits@example.org", "u1;u2");
            using (var client = new WebClient())
            {
                // As the tasks and tickets stores read it: JSONP, under the models' JSON names.
                var answer = client.DownloadString(_programs.ODataUrl + "TaskMailboxes?callback=?");
                var mailbox = Assert.Single(JsonConvert.DeserializeObject<Newtonsoft.Json.Linq.JArray>(answer.TrimStart('?', '(').TrimEnd(')', ';')));
                Assert.Equal("permits@example.org", (string)mailbox["EmailAddress"]);
                Assert.True((bool)mailbox["IsActive"]);

                var root = Newtonsoft.Json.Linq.JObject.Parse(client.DownloadString(_programs.ODataUrl));
                Assert.Contains("TaskMailboxes", root["value"].Select(set => (string)set["name"]));
            }
        }

        static async Task WaitFor(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.Elapsed > TimeSpan.FromSeconds(120)) throw new TimeoutException("The change did not arrive within two minutes");
                await Task.Delay(300);
            }
        }

        static async Task<T> WithTimeout<T>(Task<T> task)
        {
            if (await Task.WhenAny(task, Task.Delay(TimeSpan.FromSeconds(120))) != task)
            {
                throw new TimeoutException("No answer arrived within two minutes");
            }
            return await task;
        }
    }
}
