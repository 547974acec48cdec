using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration.Entities;
using Dorneno.Kcs.ContactHistory.Cdr;
using Dorneno.Kcs.ContactHistory.Dtos;
using Dorneno.Kcs.ContactHistory.Messages;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Users.Dtos;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using Rebus.Activation;
using Rebus.Config;
using Rebus.Routing.TypeBased;
using Rebus.Serialization.Json;
using Xunit;

// The programs and the test buses share the queue folder named in this process's environment.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Kcs.ContactHistory.Tests
{
    /// <summary>
    /// A fresh Native, Cdr and Cache database made by the migrator, the Cdr's default handler settings
    /// imported, and the Cdr and the Coordinator programs running under Mono on one queue folder.
    /// Their OData calls go to the system components' web API (150) under the ASP.NET host, which
    /// reads the session and the privileges of the test user from a fresh Cache database.
    /// </summary>
    public sealed class CdrPrograms : IDisposable
    {
        public const string CdrQueue = "dorneno.kcs.contacthistory.cdr";
        public const string CoordinatorQueue = "dorneno.kcs.contacthistory.coordinator";
        static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
        readonly string _suffix = Guid.NewGuid().ToString("N").Substring(0, 12);
        readonly List<Process> _programs = new List<Process>();

        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "kcs-cdr-tests-" + Guid.NewGuid().ToString("N"));
        public string NativeDatabase => "kcstest_chn_" + _suffix;
        public string CdrDatabase => "kcstest_chc_" + _suffix;
        public string CacheDatabase => "kcstest_cha_" + _suffix;

        public CdrPrograms()
        {
            var builder = new MySqlConnectionStringBuilder(Server);
            var environment = new Dictionary<string, string>
            {
                ["REBUS_MSMQ_FOLDER"] = Folder,
                ["ALDEVIK_DatabaseType"] = "MYS",
                ["ALDEVIK_EnvironmentType"] = "container",
                ["ALDEVIK_Folder"] = Folder,
                ["ALDEVIK_DatabaseServer"] = builder.Server,
                ["ALDEVIK_DatabaseNative"] = NativeDatabase,
                ["ALDEVIK_DatabaseNativeUser"] = builder.UserID,
                ["ALDEVIK_DatabaseNativePassword"] = builder.Password,
                ["ALDEVIK_DatabaseCdr"] = CdrDatabase,
                ["ALDEVIK_DatabaseCdrUser"] = builder.UserID,
                ["ALDEVIK_DatabaseCdrPassword"] = builder.Password,
                ["ALDEVIK_DatabaseCache"] = CacheDatabase,
                ["ALDEVIK_DatabaseCacheUser"] = builder.UserID,
                ["ALDEVIK_DatabaseCachePassword"] = builder.Password,
                ["MONO_IOMAP"] = "all",
            };
            foreach (var pair in environment)
            {
                Environment.SetEnvironmentVariable(pair.Key, pair.Value);
            }
            foreach (var database in new[] { NativeDatabase, CdrDatabase, CacheDatabase })
            {
                Execute(Server, "CREATE DATABASE " + database);
            }
            Dorneno.Kcs.Databases.MigratorApp.Program.Run("MySql", Server + ";database=" + NativeDatabase, "Dorneno.Kcs.Databases.Native.dll", TextWriter.Null);
            Dorneno.Kcs.Databases.MigratorApp.Program.Run("MySql", Server + ";database=" + CdrDatabase, "Dorneno.Kcs.Databases.Cdr.dll", TextWriter.Null);
            Dorneno.Kcs.Databases.MigratorApp.Program.Run("MySql", Server + ";database=" + CacheDatabase, "Dorneno.Kcs.Databases.Cache.dll", TextWriter.Null);

            // The handler settings, imported by the configuration manager as the setup runs it;
            // the RSS service stays off so that no port is taken.
            var settingsFile = Path.GetTempFileName();
            File.WriteAllText(settingsFile, "<Settings><Setting fqdn=\"Dorneno.Kcs.ContactHistory.Cdr\" name=\"RSSSERVICEPORTNUMBER\" value=\"0\" /></Settings>");
            RunConfigurationManager("Import", "MySql", Server + ";database=" + NativeDatabase, "HandlerSettings", AppDomain.CurrentDomain.BaseDirectory);
            RunConfigurationManager("UpdateConfiguration", "MySql", Server + ";database=" + NativeDatabase, settingsFile);
            File.Delete(settingsFile);

            // The OData service (150), which the authentication reads the session from and the
            // authorization the user's privileges: session "s1" is the test user's, who has no
            // privilege here.
            int port = FreePort();
            var odata = "http://127.0.0.1:" + port + "/odata/";
            Execute(Server + ";database=" + CacheDatabase, "INSERT INTO SessionToken (SessionTokenId, Expires, UserId, LogOnName) VALUES (@p0, @p1, @p2, @p3)",
                CdrTests.SessionId, DateTime.UtcNow.AddHours(12), CdrTests.UserId, "tester");
            Execute(Server + ";database=" + CacheDatabase, "INSERT INTO UserPrivilegeData (UserId, PrivilegeData) VALUES (@p0, @p1)",
                CdrTests.UserId, JsonConvert.SerializeObject(new PrivilegeDataDto()));
            Execute(Server + ";database=" + NativeDatabase, "INSERT INTO ApplicationSettingsCategory (ApplicationSettingsCategoryId, Category) VALUES ('c0000000000000000000000000000001', 'General')");
            using (var connection = new MySqlConnection(Server + ";database=" + NativeDatabase))
            {
                connection.Open();
                var insert = new MySqlCommand("INSERT INTO ApplicationSettings (ApplicationSettingId, ApplicationSettingsCategoryId, SettingKey, SettingValue, ValueType, IsEnvironmentDependant) VALUES ('a0000000000000000000000000000001', 'c0000000000000000000000000000001', 'ODataBaseURL', @url, 0, 0)", connection);
                insert.Parameters.AddWithValue("@url", odata);
                insert.ExecuteNonQuery();
            }

            var parts = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", ".."));
            Start("Xsp4Host.exe", "--root \"" + Path.Combine(parts, "150_DornenoKcsSystemComponentsWebApi") + "\" --port " + port, environment);
            Start("Dorneno.Kcs.ContactHistory.Coordinator.exe", "", environment);
            Start("Dorneno.Kcs.ContactHistory.Cdr.exe", "", environment);
            // The Cdr is ready once its subscription to the searches is stored, the OData service
            // once it answers.
            var subscriptions = Path.Combine(Folder, "subscriptions.json");
            var watch = Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(90) && _programs.All(p => !p.HasExited)
                && !(File.Exists(subscriptions) && ReadShared(subscriptions).Contains(CdrQueue) && Answers(odata + "SessionTokens")))
            {
                System.Threading.Thread.Sleep(200);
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
        /// A bus on the web hub's contact history queue, which sends the contact history messages
        /// to the Coordinator, and the creation to the Cdr.
        /// </summary>
        public BuiltinHandlerActivator StartHub(Action<BuiltinHandlerActivator> handlers)
        {
            var hub = new BuiltinHandlerActivator();
            handlers(hub);
            Configure.With(hub)
                .Options(o => o.SetWorkerShutdownTimeout(TimeSpan.FromSeconds(1)))
                .Serialization(s => s.UseNewtonsoftJson(new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All }))
                .Transport(t => t.UseMsmq(HubQueueName.CONTACTHISTORY))
                .Routing(r => r.TypeBased().MapAssemblyOf<SearchContactHistoryRequest>(CoordinatorQueue)
                    .Map<CreateContactHistoryRequest>(CdrQueue).Map<FetchContactHistoryDetailRequest>(CdrQueue))
                .Start();
            return hub;
        }

        public List<string> Column(string sql, string id)
        {
            var values = new List<string>();
            using (var connection = new MySqlConnection(Server + ";database=" + CdrDatabase))
            {
                connection.Open();
                var command = new MySqlCommand(sql, connection);
                command.Parameters.AddWithValue("@id", id);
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
            foreach (var database in new[] { NativeDatabase, CdrDatabase, CacheDatabase })
            {
                Execute(Server, "DROP DATABASE IF EXISTS " + database);
            }
            try { Directory.Delete(Folder, true); } catch (IOException) { }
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

        static void RunConfigurationManager(params string[] args)
        {
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dorneno.Kcs.Configuration.Manager.exe");
            bool mono = Type.GetType("Mono.Runtime") != null;
            string arguments = "\"" + string.Join("\" \"", args) + "\"";
            var start = new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\" " + arguments : arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = Path.GetDirectoryName(exe),
            };
            using (var process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    throw new InvalidOperationException(args[0] + " " + args[3] + ": " + output);
                }
            }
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

        static void Execute(string connectionString, string sql, params object[] values)
        {
            using (var connection = new MySqlConnection(connectionString))
            {
                connection.Open();
                var command = new MySqlCommand(sql, connection);
                for (int i = 0; i < values.Length; i++)
                {
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                }
                command.ExecuteNonQuery();
            }
        }
    }

    /// <summary>
    /// The Cdr's jobs as the web hub asks for them: create a contact history, find it through the
    /// Coordinator's search, fetch its detail; each answer arrives on the hub's queue.
    /// </summary>
    public class CdrTests : IClassFixture<CdrPrograms>
    {
        internal const string UserId = "0f1e2d3c4b5a69788796a5b4c3d2e1f0";
        internal const string SessionId = "s1";
        readonly CdrPrograms _programs;

        public CdrTests(CdrPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task CreateStoresTheContactMomentWithItsHandlerAndObjects()
        {
            var subject = "Question about parking permit " + Guid.NewGuid().ToString("N");
            var response = await Create(subject);

            Assert.Equal(ActionResult.Success, response.Result);
            Assert.Equal("m-create", response.MessageId);
            Assert.Equal(new[] { subject }, _programs.Column("select Subject from ContactMoment where ContactMomentId = @id", response.EntityId));
            Assert.Equal(new[] { UserId }, _programs.Column("select h.UserId from ContactMoment m join ContactHandler h on h.ContactHandlerId = m.ContactHandlerId where m.ContactMomentId = @id", response.EntityId));
            Assert.Equal(new[] { "P-42" }, _programs.Column("select o.ObjectId from MomentObjectRelationship r join ContactObject o on o.ContactObjectId = r.ContactObjectId where r.ContactMomentId = @id", response.EntityId));
        }

        [Fact]
        public async Task CreateWithoutSessionIsRefusedAndNotStored()
        {
            var subject = "Question without a session " + Guid.NewGuid().ToString("N");
            var refused = new TaskCompletionSource<TokenFailedResponse>();
            using (var hub = _programs.StartHub(h => h.Handle<TokenFailedResponse>(r => { refused.TrySetResult(r); return Task.CompletedTask; })))
            {
                var moment = new ContactMomentDto { Subject = subject, StartDate = DateTime.Now, EndDate = DateTime.Now, HandlerDto = new ContactHandlerDto { UserId = UserId } };
                await hub.Bus.Send(new CreateContactHistoryRequest(moment) { MessageId = "m-refused", UserId = UserId, UICulture = "nl-NL" });

                Assert.Equal("Dorneno.Kcs.Core.ITOps.AuthenticationHandler", (await WithTimeout(refused.Task)).Handler);
            }
            // The Cdr handles one message at a time: once the next create is answered, the refused
            // one is done with.
            await Create("Question with a session");
            Assert.Empty(_programs.Column("select ContactMomentId from ContactMoment where Subject = @id", subject));
        }

        [Fact]
        public async Task SearchThroughTheCoordinatorFindsTheCreatedContactHistory()
        {
            var word = "Zoning" + Guid.NewGuid().ToString("N");
            var created = await Create("Question about " + word + " rules");
            await Create("Question about something else");
            // Without privileges a user sees only the contact histories that the user handled.
            await Create("Another question about " + word, "1f1e2d3c4b5a69788796a5b4c3d2e1f0");
            var found = new TaskCompletionSource<SearchContactHistoryResponse>();

            using (var hub = _programs.StartHub(h => h.Handle<SearchContactHistoryResponse>(r => { found.TrySetResult(r); return Task.CompletedTask; })))
            {
                await hub.Bus.Send(new SearchContactHistoryRequest(null, word.ToLowerInvariant()) { MessageId = "m-search", UserId = UserId, SessionId = SessionId, UICulture = "nl-NL" });
                var response = await WithTimeout(found.Task);

                Assert.Equal("m-search", response.MessageId);
                var item = Assert.Single(response.ContactHistoryDtoList);
                Assert.Equal(created.EntityId, item.Id);
                Assert.Equal(UserId, item.HandlerDto.UserId);
            }
        }

        [Fact]
        public async Task DetailOfTheCreatedContactHistoryReachesTheSender()
        {
            var subject = "Question about waste collection " + Guid.NewGuid().ToString("N");
            var created = await Create(subject);
            var detail = new TaskCompletionSource<FetchDetailResponse>();

            using (var hub = _programs.StartHub(h => h.Handle<FetchDetailResponse>(r => { detail.TrySetResult(r); return Task.CompletedTask; })))
            {
                await hub.Bus.Send(new FetchContactHistoryDetailRequest
                {
                    PartialDto = new ContactMomentDto { Id = created.EntityId },
                    ReturnAddress = HubQueueName.CONTACTHISTORY,
                    UserId = UserId,
                    SessionId = SessionId,
                    UICulture = "nl-NL",
                });
                var moment = Assert.IsAssignableFrom<ContactMomentDto>((await WithTimeout(detail.Task)).DetailDto);

                Assert.Equal(created.EntityId, moment.Id);
                Assert.Equal(subject, moment.Subject);
                Assert.Equal("P-42", Assert.Single(moment.ObjectDtos).ObjectId);
            }
        }

        /// <summary>
        /// The Aspose stand-in accepts no licence, so no report file can be made here: the request
        /// is answered without a ticket instead of being left waiting.
        /// </summary>
        [Fact]
        public async Task AReportRequestIsAnsweredWhenTheReportCannotBeMade()
        {
            var created = await Create("Question about a parking report " + Guid.NewGuid().ToString("N"));
            var answered = new TaskCompletionSource<CreateReportResponse>();
            using (var hub = _programs.StartHub(h => h.Handle<CreateReportResponse>(r => { answered.TrySetResult(r); return Task.CompletedTask; })))
            {
                await hub.Bus.Advanced.Routing.Send(CdrPrograms.CdrQueue, new CreateReportRequest
                {
                    EntityIdList = new List<string> { created.EntityId },
                    DocumentFormat = DocumentFormat.Pdf,
                    SearchQuery = "parking",
                    UserId = UserId,
                    SessionId = SessionId,
                    LogOnName = "tester",
                    UICulture = "nl-NL",
                });
                var response = await WithTimeout(answered.Task);

                Assert.Equal(SessionId, response.SessionId);
            }
        }

        /// <summary>
        /// The related search of a person (as its detail screen asks for it) shows its contact
        /// history, also when newer callback attempts are linked to the person.
        /// </summary>
        [Fact]
        public async Task RelatedSearchFindsTheContactHistoryBehindNewerCallbackAttempts()
        {
            var objectId = "P-" + Guid.NewGuid().ToString("N");
            var created = await Create("Question about a building permit", objectId: objectId, minutesAgo: 30);
            for (int i = 0; i < 5; i++)
            {
                await Create("Called back " + i, type: ContactHistoryType.CallbackAttempt, objectId: objectId);
            }
            var found = new TaskCompletionSource<SearchRelatedResponse>();
            using (var hub = _programs.StartHub(h => h.Handle<SearchRelatedResponse>(r => { found.TrySetResult(r); return Task.CompletedTask; })))
            {
                await hub.Bus.Advanced.Routing.Send(CdrPrograms.CdrQueue, new SearchRelatedContactHistoryToEntity
                {
                    SearchRelatedObject = new Dorneno.Kcs.Core.Dtos.SearchRelatedObject { ObjectId = objectId, ObjectType = "Dorneno.Kcs.Persons.Entities.Person" },
                    ReturnAddress = HubQueueName.CONTACTHISTORY,
                    UserId = UserId,
                    SessionId = SessionId,
                    UICulture = "nl-NL",
                });

                Assert.Equal(created.EntityId, Assert.Single((await WithTimeout(found.Task)).DtoList).Id);
            }
        }

        /// <summary>An edit of a contact moment that is not stored saves nothing and fails.</summary>
        [Fact]
        public async Task EditOfAContactMomentThatIsNotStoredFails()
        {
            var edited = await Create("Question edited after its removal", id: Guid.NewGuid().ToString("N"));

            Assert.Equal(ActionResult.Failed, edited.Result);
            Assert.Null(edited.EntityId);
        }

        async Task<CreateContactHistoryResponse> Create(string subject, string handlerUserId = UserId, ContactHistoryType type = ContactHistoryType.ContactHistory, string objectId = "P-42", int minutesAgo = 5, string id = null)
        {
            var answered = new TaskCompletionSource<CreateContactHistoryResponse>();
            using (var hub = _programs.StartHub(h => h.Handle<CreateContactHistoryResponse>(r => { answered.TrySetResult(r); return Task.CompletedTask; })))
            {
                var moment = new ContactMomentDto
                {
                    Id = id,
                    ContactType = ContactTypeOption.Phone,
                    ContactSource = ContactSourceOption.Manual,
                    ContactHistoryType = type,
                    Subject = subject,
                    Memo = "Answered on the phone",
                    StartDate = DateTime.Now.AddMinutes(-minutesAgo),
                    EndDate = DateTime.Now,
                    LastChangedDate = DateTime.Now,
                    HandlerDto = new ContactHandlerDto { UserId = handlerUserId },
                    ObjectDtos = new List<ContactObjectDto> { new ContactObjectDto { ObjectId = objectId, ObjectType = "Dorneno.Kcs.Persons.Entities.Person" } },
                };
                await hub.Bus.Send(new CreateContactHistoryRequest(moment) { MessageId = "m-create", UserId = UserId, SessionId = SessionId, UICulture = "nl-NL" });
                return await WithTimeout(answered.Task);
            }
        }

        static async Task<T> WithTimeout<T>(Task<T> task)
        {
            if (await Task.WhenAny(task, Task.Delay(TimeSpan.FromSeconds(60))) != task)
            {
                throw new TimeoutException("No answer arrived within a minute");
            }
            return await task;
        }
    }
}
