using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Kcs.Areas.Tests;
using Microsoft.AspNet.SignalR.Client;
using Microsoft.AspNet.SignalR.Client.Transports;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Kcs.Documents.Tests
{
    /// <summary>
    /// The documents web part (090) under the ASP.NET host, with the Coordinator and the Corsa
    /// connector behind it.
    /// </summary>
    public sealed class DocumentsWebPrograms : AreaPrograms
    {
        readonly DocumentsCorsaPrograms _corsa = new DocumentsCorsaPrograms();

        public DocumentsWebPrograms()
            : base(new[] { ("Dorneno.Kcs.Documents.VelviVia.exe", "dorneno.kcs.documents.velvivia") }, VelviViaSettings())
        {
            WebUrl = StartWeb("090_DornenoKcsDocumentsWeb");
        }

        public string WebUrl { get; }

        /// <summary>The VelviVia documents component's default settings, encrypted as imported, Connect's address on this machine.</summary>
        static IEnumerable<Dorneno.Kcs.Configuration.Dtos.ConfigurationVariableDto> VelviViaSettings()
        {
            var settings = new Dorneno.Kcs.Documents.VelviVia.DefaultConfigurationSettings().GetSettingsList();
            // Connect's address on this machine, where nothing answers.
            settings.Single(s => s.Name == "CONNECTURL").Value = "http://127.0.0.1:1/connect/webservices/EntityService.svc";
            foreach (var setting in settings.Where(s => s.IsEncrypted))
            {
                setting.Value = Dorneno.Kcs.Core.Global.Cryptographer.Encrypt(setting.Value ?? "");
            }
            return settings;
        }

        public DocumentsCorsaPrograms Corsa => _corsa;

        public override void Dispose()
        {
            base.Dispose();
            ((IDisposable)_corsa).Dispose();
        }
    }

    [Collection("Areas")]
    public class DocumentsWebTests : IClassFixture<DocumentsWebPrograms>
    {
        readonly DocumentsWebPrograms _programs;

        public DocumentsWebTests(DocumentsWebPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
            Assert.True(_programs.Corsa.Failure == null, _programs.Corsa.Failure);
        }

        /// <summary>
        /// The hub's merge templates and an unknown case type's document types reach the VelviVia
        /// documents component (527), which answers them (none, as no Connect is configured).
        /// </summary>
        [Fact]
        public async Task DocumentsHubGetsTheMergeTemplatesAndTheDocumentTypesOfACaseType()
        {
            using (var connection = new HubConnection(_programs.WebUrl, new Dictionary<string, string> { ["SessionId"] = AreaPrograms.SessionId, ["UICulture"] = "nl-NL" }))
            {
                var hub = connection.CreateHubProxy("KcsHub");
                var templates = new TaskCompletionSource<JToken>(TaskCreationOptions.RunContinuationsAsynchronously);
                var types = new TaskCompletionSource<JToken>(TaskCreationOptions.RunContinuationsAsynchronously);
                hub.On<JToken, string>("getMergeTemplatesResponse", (response, messageId) => templates.TrySetResult(response));
                hub.On<JToken, string>("documentTypesReceived", (list, messageId) => types.TrySetResult(list));
                await connection.Start(new LongPollingTransport());
                await hub.Invoke("GetMergeTemplates", "T-1", "Documenten");
                await hub.Invoke("GetDocumentTypes", "Zaaktypen|Onbekend");

                Assert.True(await Task.WhenAny(templates.Task, Task.Delay(TimeSpan.FromSeconds(120))) == templates.Task, "no getMergeTemplatesResponse");
                Assert.True(await Task.WhenAny(types.Task, Task.Delay(TimeSpan.FromSeconds(60))) == types.Task, "no documentTypesReceived");
                Assert.Equal("Dorneno.Kcs.Documents.VelviVia.GetMergeTemplatesHandler", (string)templates.Task.Result["Handler"]);
                Assert.Empty(types.Task.Result);
            }
        }

        /// <summary>
        /// The hub's entity statistic reaches the VelviVia documents component (527), which counts
        /// the unprocessed letters of Connect (none, as nothing answers at its address).
        /// </summary>
        [Fact]
        public async Task DocumentsHubsStatisticIsAnsweredByTheVelviViaDocuments()
        {
            var uniqueId = Guid.NewGuid().ToString("N");
            using (var connection = new HubConnection(_programs.WebUrl, new Dictionary<string, string> { ["SessionId"] = AreaPrograms.SessionId, ["UICulture"] = "nl-NL" }))
            {
                var hub = connection.CreateHubProxy("KcsHub");
                var statistic = new TaskCompletionSource<JToken>(TaskCreationOptions.RunContinuationsAsynchronously);
                hub.On<JToken>("fetchEntityStatisticResponse", response => statistic.TrySetResult(response));
                await connection.Start(new LongPollingTransport());
                await hub.Invoke("FetchEntityStatistic", "", "", "", uniqueId);

                Assert.True(await Task.WhenAny(statistic.Task, Task.Delay(TimeSpan.FromSeconds(120))) == statistic.Task, "no fetchEntityStatisticResponse");
                Assert.Equal(new[] { "Dorneno.Kcs.Documents.VelviVia.FetchEntityStatisticHandler", uniqueId }, new[] { (string)statistic.Task.Result["Handler"], (string)statistic.Task.Result["UniqueId"] });
                Assert.Equal(new[] { 0, 0 }, new[] { (int)statistic.Task.Result["LetterStatisticDto"]["Created"], (int)statistic.Task.Result["LetterStatisticDto"]["Opened"] });
            }
        }

        [Fact]
        public async Task DocumentsHubListsTheFileOfADocument()
        {
            var id = "S" + new Random().Next(100000, 999999);
            _programs.Corsa.Service.AddDocument(id, "R1", "Brief", "Besluit", "besluit", ".pdf", new DateTime(2026, 3, 5), new byte[] { 1, 2 });
            var document = new SearchRelatedObject { ObjectType = "DOCUMENT", ObjectId = id, ObjectSource = "Dorneno.Kcs.Documents.Corsa" };

            using (var connection = new HubConnection(_programs.WebUrl, new Dictionary<string, string> { ["SessionId"] = AreaPrograms.SessionId, ["UICulture"] = "nl-NL" }))
            {
                var hub = connection.CreateHubProxy("KcsHub");
                var listed = new TaskCompletionSource<JToken>(TaskCreationOptions.RunContinuationsAsynchronously);
                hub.On<JToken>("relatedFileDocumentResultFound", list => listed.TrySetResult(list));
                await connection.Start(new LongPollingTransport());
                await hub.Invoke("SearchRelatedRequest", JsonConvert.SerializeObject(document), "[]", "m-documents");
                Assert.True(await Task.WhenAny(listed.Task, Task.Delay(TimeSpan.FromSeconds(120))) == listed.Task, "no relatedFileDocumentResultFound within two minutes");

                var file = Assert.Single(listed.Task.Result);
                Assert.Equal(id, (string)file["Id"]);
                Assert.Equal("besluit.pdf", (string)file["FileName"]);
            }
        }
    }
}
