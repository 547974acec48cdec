using System;
using System.Collections.Generic;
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
            : base(new (string, string)[0], new Dorneno.Kcs.Configuration.Dtos.ConfigurationVariableDto[0])
        {
            WebUrl = StartWeb("090_DornenoKcsDocumentsWeb");
        }

        public string WebUrl { get; }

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
