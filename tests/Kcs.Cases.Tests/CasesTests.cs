using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Documents.Messages;
using InProces;
using Microsoft.AspNet.SignalR.Client;
using Microsoft.AspNet.SignalR.Client.Transports;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Kcs.Areas.Tests
{
    /// <summary>
    /// The cases Coordinator and the InProces connector (pointed at the InProces stand-in on this
    /// machine), and the cases web part (073), to whose hub queue they answer.
    /// </summary>
    public sealed class CasesPrograms : AreaPrograms, IDisposable
    {
        public const string Coordinator = "dorneno.kcs.cases.coordinator";
        public const string InProces = "dorneno.kcs.cases.inproces";
        public const string VelviVia = "dorneno.kcs.cases.velvivia";
        static InProcesServer _inProces;

        public InProcesServer InProcesServer => _inProces;

        public WebPart Web { get; }

        public CasesPrograms()
            : base(new[] { ("Dorneno.Kcs.Cases.Coordinator.exe", Coordinator), ("Dorneno.Kcs.Cases.InProces.exe", InProces), ("Dorneno.Kcs.Cases.VelviVia.exe", VelviVia) }, Settings())
        {
            // The connector answers the Coordinator's searches once its subscription is stored.
            var subscriptions = Path.Combine(Folder, "subscriptions.json");
            var watch = System.Diagnostics.Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(60) && Failure == null
                && !(File.Exists(subscriptions) && Read(subscriptions).Contains(InProces)))
            {
                System.Threading.Thread.Sleep(200);
            }
            Web = new WebPart("073_Web", NativeDatabase);
        }

        /// <summary>The connector's default handler settings, its InProces addresses pointed at the stand-in.</summary>
        static IEnumerable<ConfigurationVariableDto> Settings()
        {
            _inProces = new InProcesServer(int.Parse(Environment.GetEnvironmentVariable("INPROCES_CASES_TEST_PORT") ?? "42233"));
            var settings = new Dorneno.Kcs.Cases.InProces.DefaultConfigurationSettings().GetSettingsList();
            foreach (var setting in settings.Where(s => s.IsEncrypted))
            {
                setting.Value = Cryptographer.Encrypt((setting.Value ?? "").Replace("https://URL/api", _inProces.ApiUrl).Replace("https://URL", _inProces.ApiUrl));
            }
            return settings;
        }

        static string Read(string path)
        {
            try { return File.ReadAllText(path); } catch (IOException) { return ""; }
        }

        void IDisposable.Dispose()
        {
            Web.Dispose();
            Dispose();
            _inProces.Dispose();
        }

        /// <summary>
        /// Calls the hub's full text search and gathers the cases it pushes until the search
        /// status that the Coordinator relays names no searcher still active, and a case arrived
        /// or ten seconds more have passed.
        /// </summary>
        public async Task<JArray> Search(string query)
        {
            var connection = new HubConnection(Web.Url, new Dictionary<string, string> { ["SessionId"] = SessionId, ["UICulture"] = "nl-NL" });
            var hub = connection.CreateHubProxy("KcsHub");
            var done = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            var all = new JArray();
            hub.On<JArray, string>("searchResultFound", (list, messageId) =>
            {
                lock (all) foreach (var item in list) all.Add(item);
            });
            hub.On<JObject>("updateSearchStatus", status =>
            {
                if (!status["ActiveHandlers"].Any()) done.TrySetResult(true);
            });
            await connection.Start(new LongPollingTransport());
            try
            {
                await hub.Invoke("Search", query, false, AlternateSearchType.None, null, Guid.NewGuid().ToString(), null);
                Assert.Same(done.Task, await Task.WhenAny(done.Task, Task.Delay(TimeSpan.FromSeconds(120))));
                // The connector sends its cases to the hub and its status to the Coordinator, which
                // relays it: the status can come first, so cases are awaited a while longer.
                var watch = System.Diagnostics.Stopwatch.StartNew();
                while (watch.Elapsed < TimeSpan.FromSeconds(10) && all.Count == 0)
                {
                    await Task.Delay(200);
                }
                lock (all) return new JArray(all);
            }
            finally
            {
                connection.Stop();
            }
        }
    }

    /// <summary>
    /// The cases web part's hub as a browser calls it over SignalR: the hub sends the full-text
    /// search to the Coordinator, whose saga publishes it; the InProces connector asks the case
    /// system and sends the case to the hub, which pushes it to the caller.
    /// </summary>
    [Collection("Areas")]
    public class CasesWebTests : IClassFixture<CasesPrograms>
    {
        readonly CasesPrograms _programs;

        public CasesWebTests(CasesPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task ACaseNumberSearchOfTheHubGetsTheCaseOfInProces()
        {
            var key = "ZK" + new Random().Next(100000, 999999);
            _programs.InProcesServer.Add(key, "Lekkage dak", "Melding openbare ruimte", "J. Jansen");
            _programs.InProcesServer.Add(key + "9", "Kapotte lantaarnpaal", "Melding openbare ruimte", "P. Pieters");

            var found = await _programs.Search(key);

            var found1 = Assert.Single(found);
            Assert.Equal(new[] { key, "Lekkage dak", "J. Jansen", "Dorneno.Kcs.Cases.InProces" },
                new[] { (string)found1["Id"], (string)found1["Description"], (string)found1["PrimarySubjectName"], (string)found1["ObjectSource"] });
        }

        [Fact]
        public async Task ARelatedCaseSearchOfTheHubGetsTheLinkedCaseOfInProces()
        {
            var key = "ZK" + new Random().Next(100000, 999999);
            _programs.InProcesServer.Add(key, "Scheve stoeptegel", "Melding openbare ruimte", "K. de Boer");
            var main = new JObject { ["ObjectId"] = "p1", ["ObjectType"] = "Dorneno.Kcs.Persons.Entities.Person", ["ObjectSource"] = "Dorneno.Kcs.Persons.Cdr" };
            var linked = new JArray { new JObject { ["ObjectId"] = key, ["ObjectType"] = "Dorneno.Kcs.Cases.Dtos.CaseEntityDto", ["ObjectSource"] = "Dorneno.Kcs.Cases.InProces" } };

            using (var connection = new HubConnection(_programs.Web.Url, new Dictionary<string, string> { ["SessionId"] = AreaPrograms.SessionId, ["UICulture"] = "nl-NL" }))
            {
                var hub = connection.CreateHubProxy("KcsHub");
                var found = new TaskCompletionSource<JArray>(TaskCreationOptions.RunContinuationsAsynchronously);
                hub.On<JArray, string>("relatedCaseResultFound", (list, messageId) => found.TrySetResult(list));
                await connection.Start(new LongPollingTransport());
                // As the browser asks: the case linked to the person, through the Coordinator.
                await hub.Invoke("SearchRelatedRequest", main.ToString(), linked.ToString(), Guid.NewGuid().ToString());

                Assert.Same(found.Task, await Task.WhenAny(found.Task, Task.Delay(TimeSpan.FromSeconds(120))));
                var case1 = Assert.Single(await found.Task);
                Assert.Equal(new[] { key, "Scheve stoeptegel" }, new[] { (string)case1["Id"], (string)case1["Description"] });
            }
        }

        /// <summary>
        /// A mail linked to a case found through the hub: the hub sends the link to the VelviVia
        /// case source (334), whose saga has the documents VelviVia component (its queue played
        /// here) file the mail into the case, and answers the hub with the filing's result.
        /// </summary>
        [Fact]
        public async Task ALinkOfTheHubFilesTheMailIntoTheFoundCaseThroughTheVelviViaCaseSaga()
        {
            var key = "ZK" + new Random().Next(100000, 999999);
            _programs.InProcesServer.Add(key, "Bezwaar parkeerboete", "Bezwaar", "M. de Vries");
            var found = Assert.Single(await _programs.Search(key));
            var filed = new TaskCompletionSource<AddDocumentAsEmailRequest>(TaskCreationOptions.RunContinuationsAsynchronously);

            using (_programs.StartHub("dorneno.kcs.documents.velvivia", r => { }, h => h.Handle<AddDocumentAsEmailRequest>(async (bus, request) =>
            {
                filed.TrySetResult(request);
                await bus.Reply(new AddDocumentAsEmailResponse(ActionResult.Success, "D-" + request.EmailId) { UniqueId = request.UniqueId, ArchivedEmailId = "archived-" + request.EmailId });
            })))
            using (var connection = new HubConnection(_programs.Web.Url, new Dictionary<string, string> { ["SessionId"] = AreaPrograms.SessionId, ["UICulture"] = "nl-NL" }))
            {
                var hub = connection.CreateHubProxy("KcsHub");
                var linked = new TaskCompletionSource<JObject>(TaskCreationOptions.RunContinuationsAsynchronously);
                hub.On<JObject>("linkToCaseResponseReceived", response => linked.TrySetResult(response));
                await connection.Start(new LongPollingTransport());
                await hub.Invoke("LinkToCase", found, new JObject { ["ObjectId"] = "mail-7", ["ObjectType"] = "Email" }.ToString(), null);

                Assert.Same(linked.Task, await Task.WhenAny(linked.Task, Task.Delay(TimeSpan.FromSeconds(60))));
                Assert.Equal(new[] { key, "mail-7" }, new[] { filed.Task.Result.Document.CaseId, filed.Task.Result.EmailId });
                Assert.Equal(ActionResult.Success, linked.Task.Result["Result"].ToObject<ActionResult>());
                Assert.Equal("archived-mail-7", (string)linked.Task.Result["ArchivedEmailId"]);
            }
        }

        /// <summary>
        /// The hub's handler roles of a case type reach the VelviVia case source (334), which
        /// answers them (none here, as no Connect is configured).
        /// </summary>
        [Fact]
        public async Task TheHandlerRolesOfACaseTypeAreAnsweredByTheVelviViaCaseSource()
        {
            var answer = await _programs.Web.Invoke("getHandlerRolesResponseReceived", "GetHandlerRoles", "CT-1");

            Assert.Equal("Dorneno.Kcs.Cases.VelviVia.GetHandlerRoles", (string)answer["Handler"]);
        }

        [Fact]
        public async Task ACaseNumberThatInProcesDoesNotKnowIsAnsweredWithNoCases()
        {
            var found = await _programs.Search("ZK0000000");

            Assert.Empty(found);
        }
    }
}
