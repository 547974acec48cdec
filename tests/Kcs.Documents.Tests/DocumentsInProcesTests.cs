using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Documents.Messages;
using InProces;
using Kcs.Areas.Tests;
using Xunit;

namespace Kcs.Documents.Tests
{
    /// <summary>
    /// The documents Coordinator and the InProces connector (519), pointed at the InProces stand-in
    /// on this machine (INPROCES_TEST_PORT, default 42232).
    /// </summary>
    public sealed class DocumentsInProcesPrograms : AreaPrograms, IDisposable
    {
        public const string InProcesQueue = "dorneno.kcs.documents.inproces";
        static InProcesServer _server;
        static DocumentsPrograms _coordinator;

        public InProcesServer Server => _server;

        public DocumentsInProcesPrograms()
            : base(new[] { ("Dorneno.Kcs.Documents.InProces.exe", InProcesQueue) }, Settings())
        {
            var subscriptions = Path.Combine(Folder, "subscriptions.json");
            var watch = System.Diagnostics.Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(60) && Failure == null
                && !(File.Exists(subscriptions) && Read(subscriptions).Contains(InProcesQueue)) && _coordinator.Failure == null)
            {
                System.Threading.Thread.Sleep(200);
            }
        }

        static IEnumerable<ConfigurationVariableDto> Settings()
        {
            _coordinator = new DocumentsPrograms();
            _server = new InProcesServer(int.Parse(Environment.GetEnvironmentVariable("INPROCES_TEST_PORT") ?? "42232"));
            var api = _server.ApiUrl;
            var values = new Dictionary<string, string>
            {
                ["SEARCHDOCUMENTLISTURL"] = api + "/zaakdocumenten/{CASEID}",
                ["SEARCHDOCUMENTDETAILURL"] = api + "/document/{ID}",
                ["SEARCHFILELISTURL"] = api + "/bijlagen/{ID}",
                ["FILEDOWNLOADURL"] = api + "/bestand",
                ["UPLOADFILEURL"] = api + "/ingekomendocument/upload?bronschema=zaak&contextschema=zaak-document&doelschema=document&bronsleutel={CASEID}&documenttitel={TITLE}&betreft={TITLE}&behandelaar={HANDLER}",
                ["IAMRESPONSIBLEFORADDOPERATION"] = "True",
            };
            var settings = new Dorneno.Kcs.Documents.InProces.DefaultConfigurationSettings().GetSettingsList();
            foreach (var setting in settings)
            {
                if (values.TryGetValue(setting.Name, out var value))
                {
                    setting.Value = value;
                }
                if (setting.IsEncrypted)
                {
                    setting.Value = Cryptographer.Encrypt(setting.Value ?? "");
                }
            }
            return settings;
        }

        static string Read(string path)
        {
            try { return File.ReadAllText(path); } catch (IOException) { return ""; }
        }

        void IDisposable.Dispose()
        {
            Dispose();
            _coordinator.Dispose();
            _server.Dispose();
        }
    }

    /// <summary>A case's documents, asked through the Coordinator and answered by the InProces connector from the InProces system.</summary>
    [Collection("Areas")]
    public class DocumentsInProcesTests : IClassFixture<DocumentsInProcesPrograms>
    {
        const string Source = "Dorneno.Kcs.Documents.InProces";
        readonly DocumentsInProcesPrograms _programs;

        public DocumentsInProcesTests(DocumentsInProcesPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task ACasesUploadedDocumentsAreFound()
        {
            var caseId = "Z" + new Random().Next(100000, 999999);
            var file = Path.GetTempFileName();
            File.WriteAllText(file, "pdf");
            // Filed as the connector's AddDocument files a rendered contact or task.
            foreach (var title in new[] { "CSN Telefoon", "Taak Terugbellen" })
            {
                using (var client = new WebClient())
                {
                    client.Headers.Add(HttpRequestHeader.ContentType, "application/json; charset=utf-8");
                    client.QueryString.Add("bronsleutel", caseId);
                    client.QueryString.Add("documenttitel", title);
                    client.QueryString.Add("behandelaar", "tester");
                    client.UploadFile(_programs.Server.ApiUrl + "/ingekomendocument/upload", file);
                }
            }
            var request = new SearchRelatedDocumentToEntity
            {
                SearchRelatedObject = new SearchRelatedObject { ObjectType = "CASE", ObjectId = caseId, ObjectSource = "Dorneno.Kcs.Cases.InProces" }
            };

            var response = await _programs.Ask<SearchRelatedResponse>(HubQueueName.DOCUMENT, DocumentsPrograms.Queue, request,
                r => r.Handler.StartsWith(Source));

            var documents = response.DtoList.Cast<Dorneno.Kcs.Documents.Dtos.DocumentDto>().ToList();
            Assert.Equal(new[] { "CSN Telefoon", "Taak Terugbellen" }, documents.Select(d => d.Subject).OrderBy(s => s));
            Assert.All(documents, d => Assert.Equal("tester", d.PrimarySubjectName));
        }
    }
}
