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
using Kcs.Areas.Tests;
using StUFZKN.Register;
using Xunit;

namespace Kcs.Documents.Tests
{
    /// <summary>
    /// The documents Coordinator and the StUF-ZKN documents connector (089), its endpoints pointed
    /// at the StUF-ZKN case system stand-in on this machine (STUFZKN_DOCUMENTS_TEST_PORT, default 22712).
    /// </summary>
    public sealed class DocumentsStUFPrograms : AreaPrograms, IDisposable
    {
        public const string StUF = "dorneno.kcs.documents.stuf";
        static ZknRegister _register;

        public ZknRegister Register => _register;

        public DocumentsStUFPrograms()
            : base(new[] { ("Dorneno.Kcs.Documents.Coordinator.exe", DocumentsPrograms.Queue), ("Dorneno.Kcs.Documents.StUF.exe", StUF) }, Settings())
        {
            var subscriptions = Path.Combine(Folder, "subscriptions.json");
            var watch = System.Diagnostics.Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(60) && Failure == null
                && !(File.Exists(subscriptions) && Read(subscriptions).Contains(StUF)))
            {
                System.Threading.Thread.Sleep(200);
            }
        }

        static IEnumerable<ConfigurationVariableDto> Settings()
        {
            _register = new ZknRegister(int.Parse(Environment.GetEnvironmentVariable("STUFZKN_DOCUMENTS_TEST_PORT") ?? "22712"));
            var settings = new Dorneno.Kcs.Documents.StUF.DefaultConfigurationSettings().GetSettingsList();
            foreach (var setting in settings)
            {
                if (setting.Name.EndsWith("ENDPOINT"))
                {
                    setting.Value = _register.Url;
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
            _register.Dispose();
        }
    }

    /// <summary>
    /// A document searched through the Coordinator and its file downloaded: the connector asks the
    /// case system (edcLv01) and answers the documents hub queue.
    /// </summary>
    [Collection("Areas")]
    public class DocumentsStUFTests : IClassFixture<DocumentsStUFPrograms>
    {
        readonly DocumentsStUFPrograms _programs;

        public DocumentsStUFTests(DocumentsStUFPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task ADocumentIdSearchGetsTheDocumentOfTheCaseSystem()
        {
            var id = "DOC" + new Random().Next(100000, 999999);
            _programs.Register.AddDocument(id, "ZK2026000042", "Besluit vergunning", "besluit.pdf", new byte[] { 1, 2, 3 });
            _programs.Register.AddDocument(id + "9", "ZK2026000042", "Aanvraag", "aanvraag.pdf", new byte[] { 4 });
            var search = new SearchDto();
            search.StringCriteriaList.Add(new StringCriteriaDto { Name = "DORNENO.KCS.DOCUMENTS.DTOS.DOCUMENTDTO.ID", Value = id, CompareType = StringCompareType.EqualsTo });

            var response = await _programs.Ask<SearchDocumentResponse>(HubQueueName.DOCUMENT, DocumentsPrograms.Queue, new SearchDocumentRequest(search),
                r => r.Handler.StartsWith("Dorneno.Kcs.Documents.StUF"));

            var found = Assert.Single(response.DocumentDtoList);
            Assert.Equal(new[] { id, "Besluit vergunning", "ZK2026000042", "Dorneno.Kcs.Documents.StUF" }, new[] { found.Id, found.Subject, found.CaseId, found.ObjectSource });
        }

        [Fact]
        public async Task ADownloadedFileHoldsTheDocumentsContent()
        {
            var id = "DOC" + new Random().Next(100000, 999999);
            var content = new byte[] { 37, 80, 68, 70, 45, 49 };
            _programs.Register.AddDocument(id, "ZK2026000043", "Besluit", "besluit.pdf", content);
            var request = new FileDocumentDownloadRequest
            {
                FileDocument = new FileDocumentDto { Id = id, ObjectSource = "Dorneno.Kcs.Documents.StUF" }
            };

            var response = await _programs.Ask<FileDocumentDownloadResponse>(HubQueueName.DOCUMENT, DocumentsPrograms.Queue, request,
                r => r.Handler.StartsWith("Dorneno.Kcs.Documents.StUF"));

            Assert.Equal("besluit.pdf", response.OriginalFileName);
            Assert.Equal(content, File.ReadAllBytes(response.LocalFileName));
        }

        [Fact]
        public async Task TheDocumentsOfACaseAreFound()
        {
            var zaak = "ZKD" + new Random().Next(100000, 999999);
            _programs.Register.AddDocument(zaak + "-1", zaak, "Aanvraag", "aanvraag.pdf", new byte[] { 1 });
            _programs.Register.AddDocument(zaak + "-2", zaak, "Besluit", "besluit.pdf", new byte[] { 2 });
            _programs.Register.AddDocument(zaak + "-3", zaak + "9", "Bijlage", "bijlage.pdf", new byte[] { 3 });
            var request = new SearchRelatedDocumentToEntity
            {
                SearchRelatedObject = new SearchRelatedObject { ObjectType = "CASE", ObjectId = zaak, ObjectSource = "Dorneno.Kcs.Cases.StUF" }
            };

            var response = await _programs.Ask<SearchRelatedResponse>(HubQueueName.DOCUMENT, DocumentsPrograms.Queue, request,
                r => r.Handler.StartsWith("Dorneno.Kcs.Documents.StUF"));

            Assert.Equal(new[] { zaak + "-1", zaak + "-2" }, response.DtoList.Cast<Dorneno.Kcs.Documents.Dtos.DocumentDto>().Select(d => d.Id).OrderBy(i => i));
        }

        [Fact]
        public async Task ADocumentsFileIsListedWithItsName()
        {
            var id = "DOC" + new Random().Next(100000, 999999);
            _programs.Register.AddDocument(id, "ZK2026000044", "Brief", "brief.docx", new byte[] { 80, 75 });
            var request = new SearchRelatedFileDocumentToEntity
            {
                SearchRelatedObject = new SearchRelatedObject { ObjectType = "DOCUMENT", ObjectId = id, ObjectSource = "Dorneno.Kcs.Documents.StUF" }
            };

            var response = await _programs.Ask<SearchRelatedResponse>(HubQueueName.DOCUMENT, DocumentsPrograms.Queue, request,
                r => r.Handler.StartsWith("Dorneno.Kcs.Documents.StUF"));

            var file = Assert.IsType<FileDocumentDto>(Assert.Single(response.DtoList));
            Assert.Equal(new[] { id, "ZK2026000044", "brief.docx", "docx" }, new[] { file.Id, file.ParentId, file.FileName, file.Extension });
        }
    }
}
