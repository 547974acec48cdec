using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SystemComponents.Dtos;
using Microsoft.AspNet.SignalR.Client;
using Microsoft.AspNet.SignalR.Client.Transports;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Rebus.Activation;
using Rebus.Config;
using Rebus.Routing.TypeBased;
using Rebus.Serialization.Json;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Kcs.SystemComponents.Web.Tests
{
    /// <summary>
    /// Fresh Native, Cdr and Cache databases, the Native component's handler settings imported,
    /// the Native component under Mono, and the system components' OData web API (150) and web
    /// part (528) under the ASP.NET host; the test user's session is in the Cache database.
    /// </summary>
    public sealed class SystemComponentsWebPrograms : IDisposable
    {
        public const string UserId = "0f1e2d3c4b5a69788796a5b4c3d2e1f0";
        public const string SessionId = "s1";
        const string NativeQueue = "dorneno.kcs.systemcomponents.native";
        public const string TasksQueue = "dorneno.kcs.tasks.cdr", TicketsQueue = "dorneno.kcs.tickets.cdr", TicketTypeId = "7e1c0a2b3d4f5a6b7c8d9e0f1a2b3c4d";
        static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
        readonly string _suffix = Guid.NewGuid().ToString("N").Substring(0, 12);
        readonly List<Process> _programs = new List<Process>();

        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "kcs-scw-tests-" + Guid.NewGuid().ToString("N"));
        public string WebUrl { get; }

        string Database(string kind) => "kcstest_scw" + kind.Substring(0, 2).ToLowerInvariant() + "_" + _suffix;

        public SystemComponentsWebPrograms()
        {
            var builder = new MySqlConnectionStringBuilder(Server);
            int odataPort = FreePort(), webPort = FreePort();
            WebUrl = "http://127.0.0.1:" + webPort + "/";
            var environment = new Dictionary<string, string>
            {
                ["REBUS_MSMQ_FOLDER"] = Folder,
                ["ALDEVIK_DatabaseType"] = "MYS",
                ["ALDEVIK_EnvironmentType"] = "container",
                ["ALDEVIK_Folder"] = Folder,
                ["ALDEVIK_DatabaseServer"] = builder.Server,
                ["ALDEVIK_ApplicationUrl"] = WebUrl,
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
                Execute(null, "CREATE DATABASE " + Database(kind));
                Dorneno.Kcs.Databases.MigratorApp.Program.Run("MySql", Server + ";database=" + Database(kind), "Dorneno.Kcs.Databases." + kind + ".dll", TextWriter.Null);
            }
            using (var persistenceManager = new PersistenceManager())
            using (var native = persistenceManager.NativePersistenceManager())
            {
                // With the Tasks and Tickets Cdrs' settings (one ticket type), whose histories the Native keeps.
                var tickets = new Dorneno.Kcs.Tickets.Cdr.DefaultConfigurationSettings().GetSettingsList();
                var ticketTypes = new Dorneno.Kcs.Tickets.Dtos.TicketsConfigurationDto();
                ticketTypes.TicketTypes.Add(new Dorneno.Kcs.Tickets.Dtos.TicketTypeDto { Id = TicketTypeId, Title = "Melding", DefaultState = "nieuw", IsPublished = true });
                tickets.Single(v => v.Name == "TICKETSCONFIGURATION").Value = JsonConvert.SerializeObject(ticketTypes);
                native.Save<ConfigurationVariable>(ConfigurationVariable.FromDto(new Dorneno.Kcs.SystemComponents.Native.DefaultConfigurationSettings().GetSettingsList()
                    .Concat(new Dorneno.Kcs.Tasks.Cdr.DefaultConfigurationSettings().GetSettingsList()).Concat(tickets).ToList()));
            }
            Execute("Native", "INSERT INTO ApplicationSettingsCategory (ApplicationSettingsCategoryId, Category) VALUES ('c0000000000000000000000000000001', 'General')");
            Execute("Native", "INSERT INTO ApplicationSettings (ApplicationSettingId, ApplicationSettingsCategoryId, SettingKey, SettingValue, ValueType, IsEnvironmentDependant) VALUES ('a0000000000000000000000000000001', 'c0000000000000000000000000000001', 'ODataBaseURL', @p0, 0, 0)",
                "http://127.0.0.1:" + odataPort + "/odata/");
            Execute("Cache", "INSERT INTO SessionToken (SessionTokenId, Expires, UserId, LogOnName) VALUES (@p0, @p1, @p2, 'tester')", SessionId, DateTime.UtcNow.AddHours(12), UserId);
            Execute("Cache", "INSERT INTO UserPrivilegeData (UserId, PrivilegeData) VALUES (@p0, '{}')", UserId);

            var bin = AppDomain.CurrentDomain.BaseDirectory;
            var parts = Path.GetFullPath(Path.Combine(bin, "..", "..", "..", ".."));
            Start(Path.Combine(bin, "Xsp4Host.exe"), "--root \"" + Path.Combine(parts, "150_DornenoKcsSystemComponentsWebApi") + "\" --port " + odataPort, environment);
            Start(Path.Combine(bin, "Xsp4Host.exe"), "--root \"" + Path.Combine(parts, "528_SystemComponents") + "\" --port " + webPort, environment);
            Start(Path.Combine(bin, "Dorneno.Kcs.SystemComponents.Native.exe"), "", environment);
            Start(Path.Combine(bin, "Dorneno.Kcs.Tasks.Cdr.exe"), "", environment);
            Start(Path.Combine(bin, "Dorneno.Kcs.Tickets.Cdr.exe"), "", environment);
            var watch = Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(90) && _programs.All(p => !p.HasExited)
                && !(new[] { NativeQueue, TasksQueue, TicketsQueue }.All(q => Directory.Exists(Path.Combine(Folder, q))) && Answers("http://127.0.0.1:" + odataPort + "/odata/SessionTokens") && Answers(WebUrl + "signalr/ping")))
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
                    while (reader.Read()) values.Add(Convert.ToString(reader.GetValue(0)));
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
            foreach (var kind in new[] { "Native", "Cdr", "Cache" })
            {
                Execute(null, "DROP DATABASE IF EXISTS " + Database(kind));
            }
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }

        /// <summary>Sends a message to a component (the Native component unless named) as another component sends it, with a queue for its answers.</summary>
        public async Task SendToNative(Dorneno.Kcs.Core.Messages.Message message, string queue = NativeQueue)
        {
            using (var sender = new BuiltinHandlerActivator())
            {
                Configure.With(sender)
                    .Options(o => o.SetWorkerShutdownTimeout(TimeSpan.FromSeconds(1)))
                    .Serialization(s => s.UseNewtonsoftJson(new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All }))
                    .Transport(t => t.UseMsmq("kcs.scw.tests.answers"))
                    .Routing(r => r.TypeBased().Map(message.GetType(), queue))
                    .Start();
                await sender.Bus.Send(message);
            }
        }

        public void Execute(string database, string sql, params object[] values)
        {
            using (var connection = new MySqlConnection(Server + (database == null ? "" : ";database=" + Database(database))))
            {
                connection.Open();
                var command = new MySqlCommand(sql, connection);
                for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
                command.ExecuteNonQuery();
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
    }

    /// <summary>The system components' web part (528) as a browser calls its hub over SignalR.</summary>
    public class SystemComponentsWebTests : IClassFixture<SystemComponentsWebPrograms>
    {
        readonly SystemComponentsWebPrograms _programs;

        public SystemComponentsWebTests(SystemComponentsWebPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task AFavouriteMadeThroughTheHubIsInTheUsersFavourites()
        {
            var entityId = Guid.NewGuid().ToString("N");
            var found = new TaskCompletionSource<JToken>();
            using (var connection = new HubConnection(_programs.WebUrl, new Dictionary<string, string> { ["SessionId"] = SystemComponentsWebPrograms.SessionId, ["UICulture"] = "nl-NL" }))
            {
                var hub = connection.CreateHubProxy("KcsHub");
                hub.On<JToken>("searchFavouriteResponse", r => found.TrySetResult(r));
                await connection.Start(new LongPollingTransport());

                await hub.Invoke("MakeFavourite", new FavouriteDto { EntityId = entityId, EntityType = EntityFqdn.Document, EntitySource = "Dorneno.Kcs.Documents.Cdr", EntityTitle = "Parking rules", CreatedBy = SystemComponentsWebPrograms.UserId }, RecordOperationMode.New);
                var watch = Stopwatch.StartNew();
                while (!_programs.Column("Cdr", "select EntityId from Favourite where EntityId = @p", entityId).Any())
                {
                    if (watch.Elapsed > TimeSpan.FromSeconds(120)) throw new TimeoutException("The favourite was not stored within two minutes");
                    await Task.Delay(300);
                }
                await hub.Invoke("SearchFavourite");

                if (await Task.WhenAny(found.Task, Task.Delay(TimeSpan.FromSeconds(120))) != found.Task) throw new TimeoutException("No favourites arrived within two minutes");
                var favourite = Assert.Single((await found.Task)["FavouriteDtoList"]);
                Assert.Equal(entityId, (string)favourite["EntityId"]);
                Assert.Equal("Parking rules", (string)favourite["EntityTitle"]);
            }
        }

        [Fact]
        public async Task AUserSettingChangedThroughTheHubIsStoredAndChangedAgain()
        {
            var key = "theme" + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (var connection = new HubConnection(_programs.WebUrl, new Dictionary<string, string> { ["SessionId"] = SystemComponentsWebPrograms.SessionId, ["UICulture"] = "nl-NL" }))
            {
                var hub = connection.CreateHubProxy("KcsHub");
                await connection.Start(new LongPollingTransport());

                foreach (var value in new[] { "dark", "light" })
                {
                    await hub.Invoke("UpdateUserSetting", new Dorneno.Kcs.Users.Dtos.UserSettingsDto { Key = key, Value = value, UserId = SystemComponentsWebPrograms.UserId });
                    var watch = Stopwatch.StartNew();
                    while (!_programs.Column("Native", "select SettingValue from UserSettings where SettingKey = @p", key).SequenceEqual(new[] { value }))
                    {
                        if (watch.Elapsed > TimeSpan.FromSeconds(60)) throw new TimeoutException("The setting " + value + " was not stored within a minute");
                        await Task.Delay(300);
                    }
                }
            }
        }

        [Fact]
        public async Task ProductsAFaqAndAThemeViewedAreLoggedInTheCdrAndAnsweredByTheMostSelectedSearch()
        {
            string product = Guid.NewGuid().ToString("N"), other = Guid.NewGuid().ToString("N"), faq = Guid.NewGuid().ToString("N"), theme = Guid.NewGuid().ToString("N");
            var answered = new TaskCompletionSource<JToken>();
            var logged = new List<Dorneno.Kcs.Core.Messages.ActionResult>();
            using (var connection = new HubConnection(_programs.WebUrl, new Dictionary<string, string> { ["SessionId"] = SystemComponentsWebPrograms.SessionId, ["UICulture"] = "nl-NL" }))
            {
                var hub = connection.CreateHubProxy("KcsHub");
                hub.On<JToken>("searchMostSelectedResponse", r => { if (new[] { product, other, faq, theme }.All(id => r["MostSelectedDtoList"].Any(d => (string)d["Id"] == id))) answered.TrySetResult(r); });
                hub.On<JToken>("logMainEntityResponse", r => { lock (logged) logged.Add(r["Result"].ToObject<Dorneno.Kcs.Core.Messages.ActionResult>()); });
                await connection.Start(new LongPollingTransport());

                // The browser logs a view with the object as its web part gave it: JSON without type names.
                var views = new[]
                {
                    (EntityFqdn.Product, "ProductDto", new JObject { ["Id"] = product, ["Name"] = "Parking permit", ["ObjectSource"] = "Dorneno.Kcs.Products.GXPublic", ["Partial"] = false }),
                    (EntityFqdn.Product, "ProductDto", new JObject { ["Id"] = product, ["Name"] = "Parking permit", ["ObjectSource"] = "Dorneno.Kcs.Products.GXPublic", ["Partial"] = false }),
                    (EntityFqdn.Product, "ProductDto", new JObject { ["Id"] = other, ["Name"] = "Passport", ["ObjectSource"] = "Dorneno.Kcs.Products.GXPublic" }),
                    (EntityFqdn.QuestionAnswer, "QuestionAnswerDto", new JObject { ["Id"] = faq, ["StringRepresentation"] = "When is waste collected?", ["ObjectSource"] = "Dorneno.Kcs.Faqs.Cdr", ["ChannelQuestionAnswers"] = new JArray(new JObject { ["Question"] = "When is waste collected?" }) }),
                    (EntityFqdn.Theme, "ThemeDto", new JObject { ["Id"] = theme, ["Title"] = "Moving house", ["StringRepresentation"] = "Moving house", ["ObjectSource"] = "Dorneno.Kcs.Themes.Cdr" }),
                };
                for (int viewed = 0; viewed < views.Length; viewed++)
                {
                    var (type, dto, item) = views[viewed];
                    var view = new JObject { ["ObjectType"] = StringFunctions.ToString(type), ["ObjectId"] = item["Id"], ["ObjectSource"] = item["ObjectSource"], ["UserId"] = SystemComponentsWebPrograms.UserId, ["OnDateTime"] = DateTime.Now,
                        ["EntityDetailLog"] = new JObject { ["ObjectId"] = item["Id"], ["ObjectSource"] = item["ObjectSource"], ["UserId"] = SystemComponentsWebPrograms.UserId, ["ObjectItem"] = item } };
                    await hub.Invoke("LogMainEntity", view.ToString());
                    var watch = Stopwatch.StartNew();
                    while (_programs.Column("Cdr", "select MainEntityLogId from MainEntityLog where ObjectId = @p", (string)item["Id"]).Count < (viewed == 1 ? 2 : 1))
                    {
                        if (watch.Elapsed > TimeSpan.FromSeconds(60)) throw new TimeoutException("View " + viewed + " was not logged within a minute");
                        await Task.Delay(300);
                    }
                    // Kept as its own DTO, not as a BaseDto.
                    Assert.Contains("<" + dto + " ", Assert.Single(_programs.Column("Cdr", "select ObjectData from EntityDetailLog where ObjectId = @p", (string)item["Id"])));
                }
                await hub.Invoke("SearchMostSelected", MostSelectedType.ByMe, SystemComponentsWebPrograms.UserId);

                Assert.Same(answered.Task, await Task.WhenAny(answered.Task, Task.Delay(TimeSpan.FromSeconds(60))));
                var mostSelected = (await answered.Task)["MostSelectedDtoList"].ToDictionary(d => (string)d["Id"]);
                Assert.Equal(new[] { "2", "1", "1", "1" }, new[] { product, other, faq, theme }.Select(id => (string)mostSelected[id]["Hits"]));
                Assert.Equal(new[] { "Dorneno.Kcs.Products.GXPublic", "Dorneno.Kcs.Faqs.Cdr", "Moving house" }, new[] { (string)mostSelected[product]["ObjectSource"], (string)mostSelected[faq]["ObjectSource"], (string)mostSelected[theme]["StringRepresentation"] });

                // A view with no object is answered Failed.
                await hub.Invoke("LogMainEntity", new JObject { ["ObjectType"] = StringFunctions.ToString(EntityFqdn.Product), ["ObjectId"] = other, ["UserId"] = SystemComponentsWebPrograms.UserId, ["EntityDetailLog"] = new JObject { ["ObjectId"] = other } }.ToString());
                var waited = Stopwatch.StartNew();
                while (!logged.Contains(Dorneno.Kcs.Core.Messages.ActionResult.Failed) && waited.Elapsed < TimeSpan.FromSeconds(60)) await Task.Delay(300);
                Assert.Equal(1, logged.Count(r => r == Dorneno.Kcs.Core.Messages.ActionResult.Failed));
            }
        }

        [Fact]
        public async Task ATasksAndATicketsHistoryKeptByTheirStoresIsAnsweredThroughTheHub()
        {
            // A task created and then updated, as the Tasks Coordinator hands the web part's requests to the Cdr.
            var question = "Call about the permit " + Guid.NewGuid().ToString("N");
            var task = new Dorneno.Kcs.Tasks.Dtos.CallbackNoteDto { TaskType = Dorneno.Kcs.Tasks.Dtos.TaskType.CallbackNote, CustomerQuestion = question, ContactPerson = "J. Jansen", CurrentStatus = Dorneno.Kcs.Tasks.Dtos.TaskStatus.Unhandled, Priority = 2,
                RequiredCallbackDate = DateTime.Now.AddDays(1), RelatedEntityList = new List<Dorneno.Kcs.Tasks.Dtos.RelatedEntityDto>(), MeetingRoomList = new List<Dorneno.Kcs.Tasks.Dtos.MeetingRoomDto>(),
                TaskHistoryList = new List<Dorneno.Kcs.Tasks.Dtos.TaskHistoryDto> { new Dorneno.Kcs.Tasks.Dtos.TaskHistoryDto { Status = Dorneno.Kcs.Tasks.Dtos.TaskStatus.Unhandled, DateRecorded = DateTime.Now, CreatedById = SystemComponentsWebPrograms.UserId,
                    TaskHandlerList = new List<Dorneno.Kcs.Tasks.Dtos.TaskHandlerDto> { new Dorneno.Kcs.Tasks.Dtos.TaskHandlerDto { HandlerId = SystemComponentsWebPrograms.UserId, HandlerType = Dorneno.Kcs.Tasks.Dtos.TaskHandlerType.Employee } } } } };
            await _programs.SendToNative(Request(new Dorneno.Kcs.Tasks.Messages.CreateTaskRequest { TaskDto = task, ReturnAddress = "kcs.scw.tests.answers" }), SystemComponentsWebPrograms.TasksQueue);
            task.Id = await Row("Cdr", "select TaskId from Task where CustomerQuestion = @p", question);
            task.Priority = 1;
            await _programs.SendToNative(Request(new Dorneno.Kcs.Tasks.Messages.CreateTaskRequest { TaskDto = task, ReturnAddress = "kcs.scw.tests.answers" }), SystemComponentsWebPrograms.TasksQueue);
            await Row("Cdr", "select Id from EntityHistory where FieldName = 'Priority' and ObjectId = @p", task.Id);
            // A ticket created and attempted.
            var ticket = new Dorneno.Kcs.Tickets.Dtos.TicketDto { Id = Guid.NewGuid().ToString("N"), TicketTypeId = SystemComponentsWebPrograms.TicketTypeId, Description = "Streetlight out " + Guid.NewGuid().ToString("N"), State = "nieuw", CustomerName = "J. Jansen",
                HandlerList = new List<Dorneno.Kcs.Tickets.Dtos.TicketHandlerDto> { new Dorneno.Kcs.Tickets.Dtos.TicketHandlerDto { Id = Guid.NewGuid().ToString("N"), HandlerId = SystemComponentsWebPrograms.UserId, HandlerType = Dorneno.Kcs.Tickets.Dtos.HandlerType.Employee, IsActive = true } },
                RelatedEntityList = new List<Dorneno.Kcs.Tickets.Dtos.RelatedEntityDto>(), FieldDataList = new List<Dorneno.Kcs.Tickets.Dtos.TicketFieldDataDto>(), ThirdParties = new List<Dorneno.Kcs.Tickets.Dtos.TicketThirdPartyDto>() };
            await _programs.SendToNative(Request(new Dorneno.Kcs.Tickets.Messages.CreateOrUpdateTicketRequest { Ticket = ticket, UniqueId = ticket.Id }), SystemComponentsWebPrograms.TicketsQueue);
            ticket.Id = await Row("Cdr", "select TicketId from Ticket where Description = @p", ticket.Description);
            await _programs.SendToNative(Request(new Dorneno.Kcs.Tickets.Messages.AttemptTicketRequest { AttemptHistory = new Dorneno.Kcs.Tickets.Dtos.TicketHistoryDto { Id = Guid.NewGuid().ToString("N"), TicketId = ticket.Id,
                Status = Dorneno.Kcs.Tickets.Dtos.TicketStatus.Attempted, Reason = "No answer", DateRecorded = DateTime.Now, CreatedById = SystemComponentsWebPrograms.UserId } }), SystemComponentsWebPrograms.TicketsQueue);
            await Row("Cdr", "select Id from EntityHistory where FieldName = 'Reason' and ObjectId = @p", ticket.Id);

            var taskHistory = (await Answer("getEntityHistoryResponse", "GetEntityHistory", "Dorneno.Kcs.Tasks.Entities.CallbackNote", task.Id, "Dorneno.Kcs.Tasks.Cdr", "")).Select(h => (string)h["Action"] + "|" + h["FieldName"] + "|" + h["PreviousValue"] + "|" + h["CurrentValue"]).ToList();
            Assert.Contains("EntityCreated|||", taskHistory);
            Assert.Contains(taskHistory, h => h.EndsWith("|Priority|Medium|Low"));
            var ticketHistory = (await Answer("getEntityHistoryResponse", "GetEntityHistory", "Dorneno.Kcs.Tickets.Entities.Ticket", ticket.Id, "Dorneno.Kcs.Tickets.Cdr", "")).Select(h => (string)h["Action"] + "|" + h["FieldName"] + "|" + h["PreviousValue"] + "|" + h["CurrentValue"]).ToList();
            Assert.Contains("EntityCreated|||", ticketHistory);
            Assert.Contains(ticketHistory, h => h.EndsWith("|Reason||No answer"));
            Assert.Empty(await Answer("getEntityHistoryResponse", "GetEntityHistory", "Dorneno.Kcs.Tickets.Entities.Ticket", Guid.NewGuid().ToString("N"), "Dorneno.Kcs.Tickets.Cdr", ""));
        }

        static T Request<T>(T request) where T : Dorneno.Kcs.Core.Messages.Message
        {
            request.SessionId = SystemComponentsWebPrograms.SessionId;
            request.UserId = SystemComponentsWebPrograms.UserId;
            request.UICulture = "nl-NL";
            return request;
        }

        /// <summary>The query's first value once it has one (within a minute).</summary>
        async Task<string> Row(string database, string sql, string parameter)
        {
            var watch = Stopwatch.StartNew();
            List<string> values;
            while (!(values = _programs.Column(database, sql, parameter)).Any())
            {
                if (watch.Elapsed > TimeSpan.FromSeconds(60)) throw new TimeoutException("No row within a minute: " + sql);
                await Task.Delay(300);
            }
            return values[0];
        }

        [Fact]
        public async Task TheAuditLogSearchAnswersTheLoggedMessagesItFinds()
        {
            var domain = "Products" + Guid.NewGuid().ToString("N").Substring(0, 8);
            foreach (var (name, inDomain) in new[] { ("SearchProductRequest", domain), ("FetchProductDetailRequest", domain), ("SearchPersonRequest", "Persons") })
            {
                _programs.Execute("Cdr", "INSERT INTO MessageLog (MessageLogId, Name, UserId, OnDateTime, Domain, MessageType, Content) VALUES (@p0, @p1, @p2, @p3, @p4, 0, 'parking')",
                    Guid.NewGuid().ToString("N"), name, SystemComponentsWebPrograms.UserId, DateTime.Now, inDomain);
            }
            JObject Search(string value, int compareType = 0) => JObject.FromObject(new { StringCriteriaList = new[] { new { Name = "DOMAIN", Value = value, CompareType = compareType } } });

            var found = await Answer("searchAuditLogResponse", "SearchAuditLog", Search(domain));
            Assert.Equal(new[] { "FetchProductDetailRequest", "SearchProductRequest" }, found.Select(m => (string)m["Name"]).OrderBy(n => n));
            // A Like search finds the domain by a part of it.
            Assert.Equal(2, (await Answer("searchAuditLogResponse", "SearchAuditLog", Search(domain.Substring(3).ToLowerInvariant(), 1))).Count());
            Assert.Null(await Answer("searchAuditLogResponse", "SearchAuditLog", Search("Nothing" + domain), TimeSpan.FromSeconds(10)));
        }

        [Fact]
        public async Task AnEntitysLinksAreAnsweredThroughTheHub()
        {
            string ticket = Guid.NewGuid().ToString("N"), type = "Dorneno.Kcs.Tickets.Dtos.TicketDto";
            Dorneno.Kcs.Core.Dtos.EntityLinkDetailDto Detail(string id, string source) => new Dorneno.Kcs.Core.Dtos.EntityLinkDetailDto { ObjectId = id, ObjectSource = source, ObjectContentType = type, IsMarked = true,
                ObjectItem = new Dorneno.Kcs.Core.Dtos.BaseDto { Id = id, ObjectSource = source, StringRepresentation = "Item " + id } };
            // As a store links an entity to two others.
            await _programs.SendToNative(new Dorneno.Kcs.Core.Messages.CreateOrUpdateEntityLinkRequest { SessionId = SystemComponentsWebPrograms.SessionId, UserId = SystemComponentsWebPrograms.UserId, FromHandler = "test",
                EntityLinkDtoList = new[] { "Dorneno.Kcs.Files.Cdr", "Dorneno.Kcs.Notes.Cdr" }.Select(target => new Dorneno.Kcs.Core.Dtos.EntityLinkDto { SourceObject = Detail(ticket, "Dorneno.Kcs.Tickets.Cdr"), TargetObject = Detail(Guid.NewGuid().ToString("N"), target) }).ToList() });
            var watch = Stopwatch.StartNew();
            while (_programs.Column("Native", "select l.EntityLinkId from EntityLink l join EntityLinkDetail d on d.EntityLinkDetailId = l.SourceId where d.ObjectId = @p", ticket).Count < 2)
            {
                if (watch.Elapsed > TimeSpan.FromSeconds(60)) throw new TimeoutException("The links were not kept within a minute");
                await Task.Delay(300);
            }

            var links = await Answer("getEntityLinkItemsResponse", "GetEntityLinkItems", type, ticket, "Dorneno.Kcs.Tickets.Cdr");
            Assert.Equal(new[] { "Dorneno.Kcs.Files.Cdr", "Dorneno.Kcs.Notes.Cdr" }, links["EntityLinkList"].Select(l => (string)l["TargetObject"]["ObjectSource"]).OrderBy(t => t));
            Assert.Empty((await Answer("getEntityLinkItemsResponse", "GetEntityLinkItems", type, Guid.NewGuid().ToString("N"), "Dorneno.Kcs.Tickets.Cdr"))["EntityLinkList"]);
        }

        [Fact]
        public async Task TheEmployeesStatisticOfAllChannelsIsAnsweredThroughTheHub()
        {
            string department = Guid.NewGuid().ToString("N"), employee = Guid.NewGuid().ToString("N"), handler = Guid.NewGuid().ToString("N");
            _programs.Execute("Cache", "INSERT INTO Department (DepartmentId, Name) VALUES (@p0, 'Desk')", department);
            _programs.Execute("Cache", "INSERT INTO Employee (EmployeeId, DepartmentId) VALUES (@p0, @p1)", employee, department);
            // Two calls the employee handled today.
            _programs.Execute("Cdr", "INSERT INTO ContactHandler (ContactHandlerId, UserId) VALUES (@p0, @p1)", handler, employee);
            for (int call = 0; call < 2; call++)
            {
                _programs.Execute("Cdr", "INSERT INTO ContactMoment (ContactMomentId, ContactType, ContactSource, ContactHistoryType, StartDate, EndDate, LastChangedDate, CreatedById, ContactHandlerId) VALUES (@p0, 1, 0, 0, @p1, @p1, @p1, @p2, @p3)",
                    Guid.NewGuid().ToString("N"), DateTime.Now, employee, handler);
            }

            var statistic = await Answer("fetchEmploeeWiseAllChannelStatisticResponse", "FetchEmploeeWiseAllChannelStatistic", "2", department, "Phone", Guid.NewGuid().ToString("N"));
            var row = Assert.Single(statistic["EmployeeWiseEntityStatisticsDtos"]);
            Assert.Equal(employee, (string)row["UserId"]);
            Assert.Equal(2, (int)row["PhoneStatisticDto"]["Handled"]);
        }

        [Fact]
        public async Task AContextMenuItemsTwoActionsAreAnsweredThroughTheHub()
        {
            string menu = Guid.NewGuid().ToString("N"), call = "call " + menu, mail = "mailto:" + menu + "@example.org";
            _programs.Execute("Native", "INSERT INTO CustomContextMenuContent (CustomContextMenuContentId, StringId, EntityId, ViewType, ActForSelected) VALUES (@p0, @p1, @p2, 1, 0)", menu, menu, Guid.NewGuid().ToString("N"));
            _programs.Execute("Native", "INSERT INTO CustomContextMenuAction (CustomContextMenuActionId, CustomContextMenuContentId, ActionType, ActionValue) VALUES (@p0, @p1, 1, @p2), (@p3, @p1, 2, @p4)",
                Guid.NewGuid().ToString("N"), menu, call, Guid.NewGuid().ToString("N"), mail);

            var answer = await Answer("handleGetCustomContextMenuItemResponse", "GetCustomContextMenuItems");

            var item = Assert.Single(answer["CustomContextMenuContentList"], c => (string)c["Id"] == menu);
            Assert.Equal(new[] { call, mail }, item["ActionList"].Select(a => (string)a["ActionValue"]).OrderBy(v => v.Length));
        }

        [Fact]
        public async Task TwoEntitiesAreLockedAndASecondUserIsWarnedOfTheLockHeld()
        {
            string task = Guid.NewGuid().ToString("N"), ticket = Guid.NewGuid().ToString("N"), other = Guid.NewGuid().ToString("N"), otherSession = "s-" + other;
            _programs.Execute("Cache", "INSERT INTO SessionToken (SessionTokenId, Expires, UserId, LogOnName) VALUES (@p0, @p1, @p2, 'other')", otherSession, DateTime.UtcNow.AddHours(12), other);
            JObject Lock(string id, string type, string by) => JObject.FromObject(new { EntityLockDto = new { EntityId = id, EntityType = type, LockedBy = by, LockedOn = DateTime.Now }, IsLocked = true });

            foreach (var (id, type) in new[] { (task, "Task"), (ticket, "Ticket") })
            {
                var locked = await Answer("lockEntityResponse", "LockEntity", new object[] { Lock(id, type, SystemComponentsWebPrograms.UserId) }, TimeSpan.FromSeconds(60), true);
                Assert.Equal(Dorneno.Kcs.Core.Messages.ActionResult.Success, locked["Result"].ToObject<Dorneno.Kcs.Core.Messages.ActionResult>());
            }
            Assert.Equal(2, _programs.Column("Cdr", "select EntityId from EntityLock where LockedBy = @p", SystemComponentsWebPrograms.UserId).Count(id => id == task || id == ticket));
            // The other user opens the task: warned that it was locked, the lock is now the other user's.
            var warned = await Answer("lockEntityResponse", "LockEntity", new object[] { Lock(task, "Task", other) }, TimeSpan.FromSeconds(60), true, otherSession);

            Assert.Equal(Dorneno.Kcs.Core.Messages.ActionResult.Warning, warned["Result"].ToObject<Dorneno.Kcs.Core.Messages.ActionResult>());
            Assert.Equal(new[] { task, other }, new[] { (string)warned["EntityLockDto"]["EntityId"], (string)warned["EntityLockDto"]["LockedBy"] });
            Assert.Equal(new[] { other }, _programs.Column("Cdr", "select LockedBy from EntityLock where EntityId = @p", task));
        }

        /// <summary>Invokes a hub method on a new connection, as the browser does, and waits for the first call of the client method (null if none comes).</summary>
        async Task<JToken> Answer(string clientMethod, string hubMethod, params object[] arguments) => await Answer(clientMethod, hubMethod, arguments, TimeSpan.FromSeconds(60), true);

        async Task<JToken> Answer(string clientMethod, string hubMethod, JObject argument, TimeSpan wait) => await Answer(clientMethod, hubMethod, new object[] { argument }, wait, false);

        async Task<JToken> Answer(string clientMethod, string hubMethod, object[] arguments, TimeSpan wait, bool required, string session = SystemComponentsWebPrograms.SessionId)
        {
            var answered = new TaskCompletionSource<JToken>();
            using (var connection = new HubConnection(_programs.WebUrl, new Dictionary<string, string> { ["SessionId"] = session, ["UICulture"] = "nl-NL" }))
            {
                var hub = connection.CreateHubProxy("KcsHub");
                hub.On<JToken>(clientMethod, r => answered.TrySetResult(r));
                await connection.Start(new LongPollingTransport());
                await hub.Invoke(hubMethod, arguments);
                if (await Task.WhenAny(answered.Task, Task.Delay(wait)) != answered.Task)
                {
                    Assert.False(required, "No " + clientMethod + " arrived");
                    return null;
                }
                return await answered.Task;
            }
        }

        [Fact]
        public async Task ARequestOfAnUnknownSessionIsToldToTheBrowser()
        {
            var failed = new TaskCompletionSource<bool>();
            using (var connection = new HubConnection(_programs.WebUrl, new Dictionary<string, string> { ["SessionId"] = "made-up", ["UICulture"] = "nl-NL" }))
            {
                var hub = connection.CreateHubProxy("KcsHub");
                hub.On("getTokenFailedResponse", () => failed.TrySetResult(true));
                await connection.Start(new LongPollingTransport());

                await hub.Invoke("SearchFavourite");

                Assert.Same(failed.Task, await Task.WhenAny(failed.Task, Task.Delay(TimeSpan.FromSeconds(120))));
            }
        }
    }
}
