using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Corsa.WebService;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Documents.Messages;
using Kcs.Areas.Tests;
using Xunit;

namespace Kcs.Documents.Tests
{
    /// <summary>
    /// The documents Coordinator and the Corsa connector (451), pointed at the Corsa web service
    /// stand-in on this machine (CORSA_TEST_PORT, default 42210).
    /// </summary>
    public sealed class DocumentsCorsaPrograms : AreaPrograms, IDisposable
    {
        public const string Corsa = "dorneno.kcs.documents.corsa";
        static CorsaWebService _service;
        // The Coordinator, started first so that its queue is there when the connector subscribes.
        static DocumentsPrograms _coordinator;

        public CorsaWebService Service => _service;

        public DocumentsCorsaPrograms()
            : base(new[] { ("Dorneno.Kcs.Documents.Corsa.exe", Corsa) }, Settings())
        {
            var subscriptions = Path.Combine(Folder, "subscriptions.json");
            var watch = System.Diagnostics.Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(60) && Failure == null
                && !(File.Exists(subscriptions) && Read(subscriptions).Contains(Corsa)) && _coordinator.Failure == null)
            {
                System.Threading.Thread.Sleep(200);
            }
        }

        static IEnumerable<ConfigurationVariableDto> Settings()
        {
            _coordinator = new DocumentsPrograms();
            _service = new CorsaWebService(int.Parse(Environment.GetEnvironmentVariable("CORSA_TEST_PORT") ?? "42210"), "kcs", "corsa-secret");
            var values = new Dictionary<string, string> { ["APIURL"] = _service.Url, ["USERNAME"] = "kcs", ["PASSWORD"] = "corsa-secret", ["APPLICATIONID"] = "KCS", ["CONNECTIONID"] = "KCS" };
            var settings = new Dorneno.Kcs.Documents.Corsa.DefaultConfigurationSettings().GetSettingsList();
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
            _service.Dispose();
        }
    }

    /// <summary>
    /// A person's documents, a document's file and its download, asked through the Coordinator and
    /// answered by the Corsa connector from the Corsa archive.
    /// </summary>
    [Collection("Areas")]
    public class DocumentsCorsaTests : IClassFixture<DocumentsCorsaPrograms>
    {
        const string Source = "Dorneno.Kcs.Documents.Corsa";
        readonly DocumentsCorsaPrograms _programs;

        public DocumentsCorsaTests(DocumentsCorsaPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task APersonsDocumentsAreFoundByTheCitizenServiceNumber()
        {
            var n = new Random().Next(100000, 999999);
            _programs.Service.AddRelation("R" + n, "9" + n);
            _programs.Service.AddRelation("R" + n + "0", "8" + n);
            _programs.Service.AddDocument("S" + n + "1", "R" + n, "Brief", "Besluit", "besluit", ".pdf", new DateTime(2026, 3, 5), new byte[] { 1 });
            _programs.Service.AddDocument("S" + n + "2", "R" + n, "Brief", "Aanvraag", "aanvraag", ".docx", new DateTime(2026, 2, 1), new byte[] { 2 });
            _programs.Service.AddDocument("S" + n + "3", "R" + n + "0", "Brief", "Bijlage", "bijlage", ".pdf", new DateTime(2026, 1, 1), new byte[] { 3 });
            var request = new SearchRelatedDocumentToEntity
            {
                SearchRelatedObject = new SearchRelatedObject { ObjectType = "PERSON", ObjectId = "P" + n, ExtendedId = "9" + n, ObjectSource = "Dorneno.Kcs.Persons.Cdr" }
            };

            var response = await _programs.Ask<SearchRelatedResponse>(HubQueueName.DOCUMENT, DocumentsPrograms.Queue, request,
                r => r.Handler.StartsWith(Source));

            var documents = response.DtoList.Cast<Dorneno.Kcs.Documents.Dtos.DocumentDto>().OrderBy(d => d.Id).ToList();
            Assert.Equal(new[] { "S" + n + "1", "S" + n + "2" }, documents.Select(d => d.Id));
            Assert.Equal(new[] { "besluit.pdf", "aanvraag.docx" }, documents.Select(d => d.Description));
            Assert.Equal(new DateTime(2026, 3, 5), documents[0].ReceivedDate);
        }

        [Fact]
        public async Task ADocumentsFileIsListedWithItsNameAndDate()
        {
            var id = "S" + new Random().Next(100000, 999999);
            _programs.Service.AddDocument(id, "R1", "Brief", "Besluit", "besluit", ".pdf", new DateTime(2026, 3, 5), new byte[] { 1, 2 });
            var request = new SearchRelatedFileDocumentToEntity
            {
                SearchRelatedObject = new SearchRelatedObject { ObjectType = "DOCUMENT", ObjectId = id, ObjectSource = Source }
            };

            var response = await _programs.Ask<SearchRelatedResponse>(HubQueueName.DOCUMENT, DocumentsPrograms.Queue, request,
                r => r.Handler.StartsWith(Source));

            var file = Assert.IsType<FileDocumentDto>(Assert.Single(response.DtoList));
            Assert.Equal(new[] { id, "besluit.pdf" }, new[] { file.Id, file.FileName });
            Assert.Equal(new DateTime(2026, 3, 5), file.CreationDate);
        }

        [Fact]
        public async Task ADownloadedFileHoldsTheDocumentsContent()
        {
            var id = "S" + new Random().Next(100000, 999999);
            var content = new byte[] { 37, 80, 68, 70, 45, 49 };
            _programs.Service.AddDocument(id, "R1", "Brief", "Besluit", "besluit", ".pdf", new DateTime(2026, 3, 5), content);
            var request = new FileDocumentDownloadRequest(id, "besluit.pdf")
            {
                FileDocument = new FileDocumentDto { Id = id, ObjectSource = Source }
            };

            var response = await _programs.Ask<FileDocumentDownloadResponse>(HubQueueName.DOCUMENT, DocumentsPrograms.Queue, request,
                r => r.Handler.StartsWith(Source));

            Assert.Equal("besluit.pdf", response.OriginalFileName);
            Assert.Equal(content, File.ReadAllBytes(response.LocalFileName));
        }
    }
}
