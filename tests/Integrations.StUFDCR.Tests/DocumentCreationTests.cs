using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Xml;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.StUFDCR.Common;
using Dorneno.Integrations.StUFDCR.DocumentMergeReceptionService;
using Dorneno.Integrations.StUFDCR.FileGeneratorService;
using Dorneno.Integrations.VelviVia;
using IWKingProxy.DcV_20140318;
using Moq;
using StUFDCR.DocumentCreation;
using VelviVia.Entities;
using VelviVia.FileGeneration.Interfaces;
using Xunit;
using ConnectFile = VelviVia.Entities.File;
using Dca = StUFDCR.DocumentCreation.DocumentCreationService;

namespace Integrations.StUFDCR.Tests
{
    /// <summary>
    /// The StUF-DCR services' jobs as their hosts join them: the file generator (500) and the result
    /// reception (051) hand their requests to the handler (463), which asks the document creation
    /// application (the stand-in on this machine, at the DCAServiceURL setting) and records the outcome
    /// on the Connect file. Connect is the back office's entity service, answered here by a mock that
    /// keeps its files.
    /// </summary>
    public sealed class DocumentCreation : IDisposable
    {
        public Dca Application { get; }
        public ConcurrentDictionary<string, ConnectFile> Files { get; } = new ConcurrentDictionary<string, ConnectFile>();
        public ConcurrentDictionary<string, byte[]> Uploaded { get; } = new ConcurrentDictionary<string, byte[]>();

        public DocumentCreation()
        {
            var prefix = "http://127.0.0.1:" + FreePort() + "/dca/";
            Application = new Dca(prefix);

            var settings = new Mock<IConfigurationSettingManager>();
            settings.Setup(s => s.Initialize()).Returns(true);
            settings.Setup(s => s.GetStringValue("DCAServiceURL")).Returns(prefix + "OntvangSynchroon");
            settings.Setup(s => s.GetStringValue("SenderOrganization")).Returns("0363");
            settings.Setup(s => s.GetStringValue("SenderApplication")).Returns("Connect");
            settings.Setup(s => s.GetStringValue("RecipientOrganization")).Returns("0363");
            settings.Setup(s => s.GetStringValue("RecipientApplication")).Returns("DCA");
            Settings.ConfigurationSettingManager = settings.Object;

            var connect = new Mock<IConnectEntityService>();
            connect.Setup(c => c.GetFile(It.IsAny<string>())).Returns((string id) => Files.TryGetValue(id, out var file) ? file : null);
            connect.Setup(c => c.UpdateFile(It.IsAny<ConnectFile>())).Returns((ConnectFile file) => file);
            connect.Setup(c => c.UploadFile(It.IsAny<FileMessage>())).Returns((FileMessage message) =>
            {
                var content = new MemoryStream();
                message.FileData.CopyTo(content);
                Uploaded[message.FileEntity.DornenoUniqueID] = content.ToArray();
                return message;
            });
            connect.Setup(c => c.GetDocument(It.IsAny<string>())).Returns((string id) => new VelviVia.Entities.Document { DornenoUniqueID = id, Subject = "Omgevingsvergunning", Mark = "K-" + id, DocumentDate = new DateTime(2026, 12, 1) });
            Dorneno.Integrations.StUFDCR.Common.ConnectEntityService.EntityService = connect.Object;
        }

        ServiceHost _reception;

        /// <summary>The result reception service (051) hosted in this process, where the application delivers.</summary>
        public string ReceptionUrl()
        {
            if (_reception == null)
            {
                var url = "http://127.0.0.1:" + FreePort() + "/DcV-Service.svc";
                _reception = new ServiceHost(typeof(DcV_Service), new Uri(url));
                _reception.AddServiceEndpoint(typeof(IOntvangResultaat), new BasicHttpBinding(), "");
                _reception.Open();
                // Mono's service host leaves on this (pool) thread an ambient transaction that its Close completes: Connect's database fails on it.
                System.Transactions.Transaction.Current = null;
                Application.ResultUrl = url;
            }
            return Application.ResultUrl;
        }

        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public ConnectFile AddFile(string id)
        {
            return Files[id] = new ConnectFile { DornenoUniqueID = id, MergeStatusDescription = string.Empty };
        }

        public static XmlDocument MergeData(string template, string document)
        {
            var xml = new XmlDocument();
            xml.LoadXml("<ROOT><TEMPLATE><ID>" + template + ".dcr</ID></TEMPLATE><MERGEDATA><ITEM><ITEM_KEY>" + document + "</ITEM_KEY>"
                + "<SUBJECT>Omgevingsvergunning</SUBJECT><NAME>J. de Vries</NAME>"
                + "<ITEMS TYPE=\"USRINFO\"><ITEM><TEXT7>jdevries</TEXT7></ITEM></ITEMS></ITEM></MERGEDATA></ROOT>");
            return xml;
        }

        public void Dispose()
        {
            _reception?.Close();
            Application.Dispose();
        }
    }

    [CollectionDefinition("StUF-DCR")]
    public class DocumentCreationCollection : ICollectionFixture<DocumentCreation>
    {
    }

    [Collection("StUF-DCR")]
    public class FileGeneratorServiceTests
    {
        readonly DocumentCreation _dcr;

        public FileGeneratorServiceTests(DocumentCreation dcr)
        {
            _dcr = dcr;
        }

        [Fact]
        public void A_started_generation_is_merged_by_the_application_and_stored_on_the_Connect_file()
        {
            _dcr.Application.Templates["Brief"] = "Betreft: {SUBJECT}\nAan: {NAME}";
            var file = _dcr.AddFile("F-1001");

            var result = new FileGeneratorService().StartFileGeneration("F-1001", "Brief", DocumentCreation.MergeData("Brief", "D-1001"));

            Assert.True(result.FileGenerationType != FileGenerationType.Error, result.Result);
            Assert.Equal("Betreft: Omgevingsvergunning\nAan: J. de Vries", Encoding.UTF8.GetString(_dcr.Uploaded["F-1001"]));
            Assert.Equal(2, file.MergeCompleted);
            Assert.Contains("<gebruiker>jdevries</gebruiker>", _dcr.Application.Jobs["F-1001"].Request.ToString(System.Xml.Linq.SaveOptions.DisableFormatting).Replace(" xmlns=\"http://www.egem.nl/StUF/StUF0301\"", ""));
            Assert.Equal(FileGenerationStatusValue.Completed, new FileGeneratorService().FileGenerationStatus("F-1001").FileGenerationStatus);
        }

        [Fact]
        public void A_generation_that_waits_for_the_user_answers_its_URL_and_a_second_start_resumes_it()
        {
            var file = _dcr.AddFile("F-1002");

            var first = new FileGeneratorService().StartFileGeneration("F-1002", "Beschikking", DocumentCreation.MergeData("Beschikking", "D-1002"));

            Assert.Equal(FileGenerationType.URL, first.FileGenerationType);
            Assert.EndsWith("/dca/interactie/F-1002", first.Result);
            Assert.Equal(1, file.MergeCompleted);
            Assert.Equal(FileGenerationStatusValue.InProgress, new FileGeneratorService().FileGenerationStatus("F-1002").FileGenerationStatus);

            _dcr.Application.Templates["Beschikking"] = "Beschikking voor {NAME}";
            new FileGeneratorService().StartFileGeneration("F-1002", "Beschikking", DocumentCreation.MergeData("Beschikking", "D-1002"));

            Assert.Equal(2, file.MergeCompleted);
            Assert.Equal("Beschikking voor J. de Vries", Encoding.UTF8.GetString(_dcr.Uploaded["F-1002"]));
        }
        [Fact]
        public void Resuming_a_job_the_application_does_not_know_answers_an_error()
        {
            _dcr.AddFile("F-1003").MergeCompleted = 1;

            var result = new FileGeneratorService().StartFileGeneration("F-1003", "Brief", DocumentCreation.MergeData("Brief", "D-1003"));

            Assert.Equal(FileGenerationType.Error, result.FileGenerationType);
        }
        [Fact]
        public void A_job_the_user_finishes_at_the_application_is_delivered_to_the_reception_service_and_stored()
        {
            var file = _dcr.AddFile("F-1004");
            _dcr.ReceptionUrl();
            var waiting = new FileGeneratorService().StartFileGeneration("F-1004", "Vrij", DocumentCreation.MergeData("Vrij", "D-1004"));

            using (var user = new WebClient())
            {
                user.UploadString(waiting.Result, "Vrije brief aan {NAME}");
            }

            var deadline = DateTime.UtcNow.AddSeconds(20);
            while (!_dcr.Uploaded.ContainsKey("F-1004") && DateTime.UtcNow < deadline)
            {
                Thread.Sleep(50);
            }
            Assert.Equal("Vrije brief aan J. de Vries", Encoding.UTF8.GetString(_dcr.Uploaded["F-1004"]));
            Assert.Equal(2, file.MergeCompleted);
        }
    }

    [Collection("StUF-DCR")]
    public class ResultReceptionTests
    {
        readonly DocumentCreation _dcr;

        public ResultReceptionTests(DocumentCreation dcr)
        {
            _dcr = dcr;
        }

        static OntvangDocumentcreatieResultaatDi01Request Result(string jobId, byte[] content)
        {
            return new OntvangDocumentcreatieResultaatDi01Request(new VerstrekDocumentcreatieResultaatDi01
            {
                Stuurgegevens = new Stuurgegevens { Berichtcode = Berichtcode.Di01, Referentienummer = "REF-" + jobId, Zender = new Systeem { Applicatie = "DCA" }, Ontvanger = new Systeem { Applicatie = "Connect" } },
                Parameters = new Parameters { Jobidentificatie = jobId, CreatieJobStatus = CreatieJobStatus.klaar },
                Document = new IWKingProxy.DcV_20140318.Document { Inhoud = new BinaireInhoud { Bestandsnaam = "brief.pdf", Value = content } },
            });
        }

        [Fact]
        public void A_result_without_a_job_id_is_refused_with_a_Fo03_fault()
        {
            var fault = Assert.Throws<FaultException<Fo03Bericht>>(() => new DcV_Service().OntvangDocumentcreatieResultaatDi01(Result("", new byte[] { 1 })));

            Assert.Equal("DCr001", fault.Detail.Body.Code);
            Assert.Equal("REF-", fault.Detail.Stuurgegevens.CrossRefnummer);
        }
    }
}
