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
        readonly HttpListener _odata;
        readonly DcpAiService.SummarizeService _summarize;

        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "kcs-sc-tests-" + Guid.NewGuid().ToString("N"));
        public string NativeDatabase => "kcstest_scn_" + _suffix;
        public string CdrDatabase => "kcstest_scc_" + _suffix;
        public string CacheDatabase => "kcstest_sca_" + _suffix;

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
            using (var persistenceManager = new PersistenceManager())
            using (var native = persistenceManager.NativePersistenceManager())
            {
                native.Save<ConfigurationVariable>(ConfigurationVariable.FromDto(settings));
            }

            // The web api's OData service: session "s1" is the test user's, no user has any
            // privilege, and application settings are read from the Native database.
            _odata = new HttpListener();
            int port = FreePort();
            _odata.Prefixes.Add("http://127.0.0.1:" + port + "/odata/");
            _odata.Start();
            _odata.BeginGetContext(AnswerOData, null);
            Execute(Server + ";database=" + NativeDatabase, "INSERT INTO ApplicationSettingsCategory (ApplicationSettingsCategoryId, Category) VALUES ('c0000000000000000000000000000001', 'General')");
            InsertSetting("a0000000000000000000000000000001", "ODataBaseURL", "http://127.0.0.1:" + port + "/odata/");

            Start("Dorneno.Kcs.SystemComponents.Native.exe", environment);
            Start("Dorneno.Kcs.SystemComponents.Cache.exe", environment);
            Start("Dorneno.Kcs.SystemComponents.AI.exe", environment);
            // The components are ready once their input queues exist.
            var watch = Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(90) && _programs.All(p => !p.HasExited)
                && !new[] { NativeQueue, CacheQueue, AiQueue }.All(q => Directory.Exists(Path.Combine(Folder, q))))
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
            _odata?.Close();
            _summarize?.Dispose();
            foreach (var kind in new[] { "Native", "Cdr", "Cache" })
            {
                Execute(Server, "DROP DATABASE IF EXISTS " + Database(kind));
            }
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }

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
            string body = "[]";
            var path = context.Request.Url.AbsolutePath;
            var filter = context.Request.QueryString["$filter"] ?? string.Empty;
            if (path.EndsWith("/UserPrivilegeData"))
            {
                body = JsonConvert.SerializeObject(new[] { new { Id = filter.Split('\'')[1], PrivilegeData = "{}" } });
            }
            else if (path.EndsWith("/SessionTokens") && filter.Split('\'')[1] == SessionId)
            {
                body = JsonConvert.SerializeObject(new[] { new SessionToken { Id = SessionId, UserId = UserId, LogOnName = "tester", Expires = DateTime.UtcNow.AddHours(1) } });
            }
            else if (path.EndsWith("/ApplicationSettings"))
            {
                var key = filter.Split('\'').ElementAtOrDefault(1);
                body = JsonConvert.SerializeObject(Column("Native", "select SettingValue from ApplicationSettings where SettingKey = @p", key).Select(v => new { SettingKey = key, SettingValue = v }));
            }
            var bytes = Encoding.UTF8.GetBytes(body);
            context.Response.ContentType = "application/json";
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

        void Start(string exeName, Dictionary<string, string> environment)
        {
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exeName);
            bool mono = Type.GetType("Mono.Runtime") != null;
            var start = new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\"" : "")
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
