using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using System.Collections.Generic;
using System.ServiceModel;
using StUFZKN.Register;
using Case = VelviVia.Entities.Case;
using CaseDocument = VelviVia.Entities.CaseDocument;
using CaseType = VelviVia.Entities.CaseType;
using ExtendedPropertyValue = VelviVia.Entities.ExtendedPropertyValue;
using ExtendedPropertyStringValue = VelviVia.Entities.ExtendedPropertyStringValue;
using VelviVia.Events.Interface;
using Task = System.Threading.Tasks.Task;
using Xunit;

namespace Integrations.StUFZKN.Tests
{
    /// <summary>
    /// The send notification handler (316) installed as a product folder, with its settings from the cloud
    /// configuration stand-in (one back-office case system, the stand-in of stubs/StUFZKN.Register) and the
    /// integration database of 059's schema, running on the MSMQ stand-in; its Connect is 209 hosted on an engine database.
    /// JOINSamen's message distribution is another such stand-in, reached over https with a certificate made here by openssl
    /// (its thumbprint expected, trusted in the program's own certificate store) as the environment's StUF_JSVendor_* settings name it.
    /// </summary>
    public sealed class SendNotificationHandlerProgram : IDisposable
    {
        public const string Queue = "Dorneno.Integrations.StUFZKN.SendNotificationHandlerQueue";
        public const string InstanceId = "7A2D3B5F-1C8E-4D66-8E4F-31B1D1FFEE31";
        readonly Process _program;
        Process _service;
        readonly CloudConfigurationService.ConfigurationService _configuration;

        public string Root { get; } = Path.Combine(Path.GetTempPath(), "stufzkn-send-" + Guid.NewGuid().ToString("N"));
        public string Queues => Path.Combine(Root, "queues");
        public ZknRegister CaseSystem { get; }
        public ZknRegister JOINSamen { get; }
        public string Database { get; }
        public string EventHandlerUrl { get; private set; }
        public Integrations.Tests.ConnectEntityServiceHost Connect { get; } = new Integrations.Tests.ConnectEntityServiceHost("i37_stufzkn_send", SystemCode);
        public const string SystemCode = "I37SND";

        public SendNotificationHandlerProgram()
        {
            // Connect keeps a file's external id in IT_EXTID (RGBZ_<id>), where 316's download of a file by it finds the file.
            File.AppendAllText(Dorneno.DornenoApp.App.GetQuanoBexIniPath(), "EXTERNALIDCOLUMNEXISTS=1\n");
            CaseSystem = new ZknRegister(int.Parse(Environment.GetEnvironmentVariable("STUFZKN_SEND_TEST_PORT") ?? "44340"));
            var trust = Path.Combine(Root, "config", ".mono", "new-certs", "Trust");
            Directory.CreateDirectory(trust);
            var pfx = Path.Combine(Root, "joinsamen.pfx");
            OpenSsl("req -x509 -newkey rsa:2048 -nodes -keyout key.pem -out cert.pem -days 2 -subj /CN=127.0.0.1 -addext subjectAltName=IP:127.0.0.1 -addext basicConstraints=critical,CA:TRUE");
            OpenSsl("pkcs12 -export -out \"" + pfx + "\" -inkey key.pem -in cert.pem -passout pass: -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1");
            File.Copy(Path.Combine(Root, "cert.pem"), Path.Combine(trust, OpenSsl("x509 -in cert.pem -noout -hash").Trim() + ".0"));
            var certificate = new System.Security.Cryptography.X509Certificates.X509Certificate2(pfx, "");
            JOINSamen = new ZknRegister(int.Parse(Environment.GetEnvironmentVariable("STUFZKN_SEND_JOINSAMEN_TEST_PORT") ?? "44344"), certificate);
            var product = Path.Combine(Root, "SendNotificationHandler");
            var bin = Path.Combine(product, "bin");
            Directory.CreateDirectory(bin);
            foreach (var file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
            {
                File.Copy(file, Path.Combine(bin, Path.GetFileName(file)));
            }
            var prefix = "http://127.0.0.1:" + (Environment.GetEnvironmentVariable("STUFZKN_SEND_CONFIG_TEST_PORT") ?? "44341") + "/config/";
            var exe = Path.Combine(bin, "Dorneno.Integrations.StUFZKN.SendNotificationHandler.exe");
            File.WriteAllText(exe + ".config", File.ReadAllText(exe + ".config").Replace("http://127.0.0.1:9183/config/", prefix));
            var settings = "<root><Info><add key=\"InstanceId\" value=\"" + InstanceId + "\" /></Info><Settings>"
                + "<add key=\"ServiceBusWorkers\" value=\"1\" /><add key=\"SendCaseNotificationTimerInterval\" value=\"200\" /><add key=\"SendDocumentNotificationTimerInterval\" value=\"200\" />"
                + "<add key=\"SenderOrganizationBackOffice\" value=\"0363\" /><add key=\"SenderApplicationBackOffice\" value=\"KCS\" />"
                + "<add key=\"ConnectUrl\" value=\"" + Connect.Url + "\" /><add key=\"ConnectSystemIdentifier\" value=\"" + SystemCode + "\" />"
                + "<add key=\"ConnectPassword\" value=\"" + Integrations.Tests.ConnectEntityServiceHost.Password + "\" /><add key=\"CaseCollectionIdentifier\" value=\"" + Integrations.Tests.ConnectEntityServiceHost.CasesCollection + "\" />"
                + "<add key=\"CaseTypeCollectionIdentifier\" value=\"" + Integrations.Tests.ConnectEntityServiceHost.CaseTypesCollection + "\" />"
                + "<add key=\"ListDocumentCollectionIdentifier\" value=\"" + Integrations.Tests.ConnectEntityServiceHost.DocumentsCollection + "\" /><add key=\"DecisionCollectionIdentifier\" value=\"Besluiten\" /><add key=\"NoStatus\" value=\"true\" /><add key=\"TempFilePath\" value=\"" + Path.Combine(Root, "files") + "\" />"
                + "<add key=\"EnableCaseDocument\" value=\"true\" /><add key=\"DocumentCollectionIdentifier\" value=\"" + Integrations.Tests.ConnectEntityServiceHost.CaseDocumentsCollection + "\" />"
                + "<add key=\"CitizenCollectionIdentifier\" value=\"" + Integrations.Tests.ConnectEntityServiceHost.CitizensCollection + "\" /></Settings>"
                + "<ArrayOfVendor><Vendor><Id>ZSA</Id><Application>ZSA</Application><Organization>0363</Organization>"
                + "<OrganizationType>BackOffice</OrganizationType><Async>true</Async><StUFVersion>0310</StUFVersion>"
                + "<SubscriberEndPoint>" + CaseSystem.Url + "</SubscriberEndPoint><UseMarkAsCaseId>true</UseMarkAsCaseId>"
                + "<SendDeleteNotifications>true</SendDeleteNotifications></Vendor></ArrayOfVendor></root>";
            _configuration = new CloudConfigurationService.ConfigurationService(prefix);
            _configuration.Settings[InstanceId] = settings;
            File.WriteAllText(Path.Combine(product, "SendNotificationHandler_Settings.xml"), settings);
            File.WriteAllText(Path.Combine(product, "SendNotificationHandler.ixml"), "<Product><Version>1.0.0</Version></Product>");

            // The integration database (SQLite, beside the program) with 059's schema.
            Database = Path.Combine(bin, "StUFZKN.s3db");
            SQLiteConnection.CreateFile(Database);
            Execute(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StUFZKN.SQLite.sql")));

            bool mono = Type.GetType("Mono.Runtime") != null;
            var start = new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\"" : "")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = bin,
            };
            start.EnvironmentVariables["REBUS_MSMQ_FOLDER"] = Queues;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            start.EnvironmentVariables["StUF_DBConnectionString"] = "Data Source=StUFZKN.s3db";
            start.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(Root, "config");
            start.EnvironmentVariables["StUF_JSVendor_SubscriberEndPoint"] = JOINSamen.Url;
            start.EnvironmentVariables["StUF_JSVendor_CertLocation"] = pfx;
            start.EnvironmentVariables["StUF_JSVendor_ClientCert"] = certificate.Thumbprint;
            start.EnvironmentVariables["StUF_JSVendor_ServerCert"] = certificate.Thumbprint;
            start.EnvironmentVariables["StUF_JSVendor_JoinEnv"] = "JOINTEST";
            _program = Process.Start(start);
            _program.OutputDataReceived += (s, e) => { };
            _program.BeginOutputReadLine();

            var waited = Stopwatch.StartNew();
            while (!Directory.Exists(Path.Combine(Queues, Queue)) && waited.Elapsed < TimeSpan.FromSeconds(90) && !_program.HasExited)
            {
                System.Threading.Thread.Sleep(200);
            }
            Serve(prefix, settings);
        }

        /// <summary>Serves the send notification service (186), which Connect calls with its item events, from its own product folder.</summary>
        void Serve(string configPrefix, string settings)
        {
            var part = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "186_DornenoIntegrationsStUFZKNSendNo"));
            var product = Path.Combine(Root, "SendNotificationService");
            Directory.CreateDirectory(Path.Combine(product, "bin"));
            foreach (var file in new[] { "Web.config", "Global.asax", "EventHandler.svc" })
            {
                File.Copy(Path.Combine(part, file), Path.Combine(product, file));
            }
            foreach (var file in Directory.GetFiles(Path.Combine(part, "bin")))
            {
                File.Copy(file, Path.Combine(product, "bin", Path.GetFileName(file)));
            }
            var config = Path.Combine(product, "Web.config");
            File.WriteAllText(config, File.ReadAllText(config).Replace("http://127.0.0.1:9185/config/", configPrefix));
            File.WriteAllText(Path.Combine(product, "SendNotificationService_Settings.xml"), settings);
            File.WriteAllText(Path.Combine(product, "SendNotificationService.ixml"), "<Product><Version>1.0.0</Version></Product>");

            var port = Environment.GetEnvironmentVariable("STUFZKN_SEND_SERVICE_TEST_PORT") ?? "44343";
            EventHandlerUrl = "http://127.0.0.1:" + port + "/EventHandler.svc";
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Xsp4Host.exe") + "\" --root \"" + product + "\" --port " + port)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = product,
            };
            start.EnvironmentVariables["REBUS_MSMQ_FOLDER"] = Queues;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            _service = Process.Start(start);
            _service.OutputDataReceived += (s, e) => { };
            _service.BeginOutputReadLine();
            var waited = Stopwatch.StartNew();
            while (waited.Elapsed < TimeSpan.FromSeconds(60) && !_service.HasExited)
            {
                try
                {
                    using (var client = new System.Net.WebClient())
                    {
                        client.DownloadString(EventHandlerUrl);
                    }
                    return;
                }
                catch (System.Net.WebException)
                {
                    System.Threading.Thread.Sleep(500);
                }
            }
        }

        string OpenSsl(string arguments)
        {
            var start = new ProcessStartInfo("openssl", arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = Root };
            using (var openssl = Process.Start(start))
            {
                var output = openssl.StandardOutput.ReadToEnd();
                openssl.WaitForExit();
                return output;
            }
        }

        public void Execute(string sql)
        {
            using (var connection = new SQLiteConnection("Data Source=" + Database))
            using (var command = new SQLiteCommand(sql, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            if (_service != null && !_service.HasExited)
            {
                _service.Kill();
                _service.WaitForExit(10000);
            }
            if (!_program.HasExited)
            {
                _program.Kill();
                _program.WaitForExit(10000);
            }
            _configuration.Dispose();
            CaseSystem.Dispose();
            JOINSamen.Dispose();
            Connect.Dispose();
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }
    }

    [Collection("StUF-ZKN programs")]
    public class SendNotificationHandlerTests : IClassFixture<SendNotificationHandlerProgram>
    {
        readonly SendNotificationHandlerProgram _program;

        public SendNotificationHandlerTests(SendNotificationHandlerProgram program)
        {
            _program = program;
        }

        /// <summary>
        /// Connect reports a case's deletion to the send notification service (186), which hands it to the
        /// handler (316); the case system that was sent the case before gets a zakLk01 marking it for deletion.
        /// </summary>
        [Fact]
        public async Task ACaseNotificationIsSentOnToTheCaseSystem()
        {
            // The case system was sent this case before (the handler sends a deletion only then).
            _program.Execute("insert into CaseStatus (SystemId, CaseId, InstanceId) values ('ZSA', 'ZK2026-000077', '" + SendNotificationHandlerProgram.InstanceId + "')");
            var deleted = new Case
            {
                Identifier = "ZK2026-000077", ExternalId = "ZK2026-000077", CaseNumber = "77", DornenoUniqueID = "77",
                Description = "Melding geluidsoverlast", DateCreated = new DateTime(2026, 12, 1),
                CaseType = new CaseType
                {
                    Identifier = "MG", Description = "Melding",
                    ExtendedProperties = new List<ExtendedPropertyValue> { new ExtendedPropertyStringValue { Name = "Subscribers", Value = "ZSA" } }
                }
            };

            var factory = new ChannelFactory<IEventHandler>(new BasicHttpBinding(), new EndpointAddress(_program.EventHandlerUrl));
            Assert.True(factory.CreateChannel().HandleEvent(new ItemEventData { EventType = "Delete", Entity = deleted }));
            factory.Close();

            XElement kept = null;
            var waited = Stopwatch.StartNew();
            while (kept == null && waited.Elapsed < TimeSpan.FromSeconds(60))
            {
                await Task.Delay(250);
                kept = _program.CaseSystem.Cases.FirstOrDefault(c => (string)c.Element(ZknRegister.ZKN + "identificatie") == "ZK2026-000077");
            }
            Assert.NotNull(kept);
            Assert.Equal("V", (string)kept.Attribute(ZknRegister.StUF + "verwerkingssoort"));
        }

        /// <summary>
        /// Connect reports a case's update to 186; the handler (316) loads the case from Connect (209 on an engine
        /// database) and sends it to the case system that follows its case type, which had not been sent it yet.
        /// </summary>
        [Fact]
        public async Task AnUpdatedCaseIsLoadedFromConnectAndSentToTheCaseSystem()
        {
            _program.Connect.AddCaseType("MG", "Melding", "ZSA", "ZSA");
            _program.Connect.AddCitizen("123456782", "Jan");
            _program.Connect.AddCase("ZK2026-000078", "Melding geluidsoverlast", "MG", "123456782");
            var caseType = new CaseType { Identifier = "MG", ExtendedProperties = new List<ExtendedPropertyValue> { new ExtendedPropertyStringValue { Name = "Subscribers", Value = "ZSA" } } };
            var updated = new Case { Identifier = "ZK2026-000078", ExternalId = "ZK2026-000078", Description = "Melding geluidsoverlast", DateCreated = new DateTime(2026, 12, 1), CaseType = caseType };
            var old = new Case { Identifier = "ZK2026-000078", ExternalId = "ZK2026-000078", Description = "Melding", DateCreated = new DateTime(2026, 12, 1), CaseType = caseType };

            var factory = new ChannelFactory<IEventHandler>(new BasicHttpBinding(), new EndpointAddress(_program.EventHandlerUrl));
            Assert.True(factory.CreateChannel().HandleEvent(new ItemEventData { EventType = "Update", Entity = updated, OldEntity = old }));
            factory.Close();

            XElement kept = null;
            var waited = Stopwatch.StartNew();
            while (kept == null && waited.Elapsed < TimeSpan.FromSeconds(60))
            {
                await Task.Delay(250);
                kept = _program.CaseSystem.Cases.FirstOrDefault(c => (string)c.Element(ZknRegister.ZKN + "identificatie") == "ZK2026-000078");
            }
            Assert.NotNull(kept);
            Assert.Equal("Melding geluidsoverlast", (string)kept.Element(ZknRegister.ZKN + "omschrijving"));
        }

        /// <summary>
        /// A case update that comes while another notification of the case holds its lock (059's LockStatus) is not
        /// dropped: it is sent to the case system once that lock is released.
        /// </summary>
        [Fact]
        public async Task ACaseUpdateThatFindsTheCaseLockedIsSentOnceTheLockIsReleased()
        {
            _program.Connect.AddCaseType("KL", "Klacht", "ZSA", "ZSA");
            _program.Connect.AddCitizen("123456793", "Anna");
            _program.Connect.AddCase("ZK2026-000083", "Klacht over afval", "KL", "123456793");
            _program.Execute("insert into LockStatus (CaseId, IsLocked, InstanceId) values ('ZK2026-000083', 'true', '" + SendNotificationHandlerProgram.InstanceId + "')");
            var caseType = new CaseType { Identifier = "KL", ExtendedProperties = new List<ExtendedPropertyValue> { new ExtendedPropertyStringValue { Name = "Subscribers", Value = "ZSA" } } };
            var updated = new Case { Identifier = "ZK2026-000083", ExternalId = "ZK2026-000083", Description = "Klacht over afval", DateCreated = new DateTime(2026, 12, 1), CaseType = caseType };
            var old = new Case { Identifier = "ZK2026-000083", ExternalId = "ZK2026-000083", Description = "Klacht", DateCreated = new DateTime(2026, 12, 1), CaseType = caseType };

            var factory = new ChannelFactory<IEventHandler>(new BasicHttpBinding(), new EndpointAddress(_program.EventHandlerUrl));
            Assert.True(factory.CreateChannel().HandleEvent(new ItemEventData { EventType = "Update", Entity = updated, OldEntity = old }));
            factory.Close();
            await Task.Delay(3000);
            _program.Execute("delete from LockStatus where CaseId = 'ZK2026-000083'");

            var waited = Stopwatch.StartNew();
            while (!_program.CaseSystem.Cases.Any(c => (string)c.Element(ZknRegister.ZKN + "identificatie") == "ZK2026-000083") && waited.Elapsed < TimeSpan.FromSeconds(60))
            {
                await Task.Delay(250);
            }
            Assert.Contains(_program.CaseSystem.Cases, c => (string)c.Element(ZknRegister.ZKN + "identificatie") == "ZK2026-000083");
        }

        /// <summary>
        /// Connect reports a case document's link to its case to 186; the handler (316) loads the case document, its file
        /// and its case from Connect and sends the file, as a document of the case, to the case system that follows the case type.
        /// </summary>
        [Fact]
        public async Task ALinkedCaseDocumentIsSentToTheCaseSystemWithItsFile()
        {
            _program.Connect.AddCaseType("AV", "Aanvraag", "ZSA", "ZSA");
            _program.Connect.AddCitizen("123456790", "Piet");
            _program.Connect.AddCase("ZK2026-000079", "Aanvraag vergunning", "AV", "123456790");
            _program.Connect.AddCaseDocument("DOC-79", "ZK2026-000079");
            var file = _program.Connect.AddFile("DOC-79", "aanvraag.txt", "Aanvraag", "FILE-79");
            var caseType = new CaseType { Identifier = "AV", ExtendedProperties = new List<ExtendedPropertyValue> { new ExtendedPropertyStringValue { Name = "Subscribers", Value = "ZSA" } } };
            var document = new CaseDocument
            {
                Identifier = "DOC-79", ExternalId = "DOC-79", CollectionIdentifier = Integrations.Tests.ConnectEntityServiceHost.CaseDocumentsCollection, DateCreated = new DateTime(2026, 12, 1),
                Case = new Case { Identifier = "ZK2026-000079", ExternalId = "ZK2026-000079", DateCreated = new DateTime(2026, 12, 1), CaseType = caseType }
            };

            // As Connect's forwarder (336) sends a link to a subscriber of the case documents: a LinkUnlinkItemEventData, the linked case with it.
            var factory = new ChannelFactory<IEventHandler>(new BasicHttpBinding(), new EndpointAddress(_program.EventHandlerUrl));
            Assert.True(factory.CreateChannel().HandleEvent(new LinkUnlinkItemEventData { EventType = "Link", Entity = document, LinkedEntity = document.Case }));
            factory.Close();

            XElement kept = null;
            var waited = Stopwatch.StartNew();
            while (kept == null && waited.Elapsed < TimeSpan.FromSeconds(60))
            {
                await Task.Delay(250);
                kept = _program.CaseSystem.Documents.FirstOrDefault(d => (string)d.Element(ZknRegister.ZKN + "identificatie") == "FILE-79");
            }
            Assert.NotNull(kept);
            Assert.Equal(file, (string)kept.Attribute(ZknRegister.StUF + "sleutelVerzendend"));
            Assert.Equal("ZK2026-000079", (string)kept.Element(ZknRegister.ZKN + "isRelevantVoor").Element(ZknRegister.ZKN + "gerelateerde").Element(ZknRegister.ZKN + "identificatie"));
        }

        /// <summary>
        /// A case whose case type JOINSamen follows reaches JOINSamen's message distribution (049's client: https, MTOM) and the
        /// case system; a document of it without a file, linked to it, is sent only to JOINSamen (316 sends a back-office case
        /// system the file only).
        /// </summary>
        [Fact]
        public async Task ACaseDocumentWithoutAFileIsSentOnlyToJOINSamen()
        {
            _program.Connect.AddCaseType("BZ", "Bezwaar", "ZSA", "ZSA,JOINSamen");
            _program.Connect.AddCitizen("123456791", "Klaas");
            _program.Connect.AddCase("ZK2026-000081", "Bezwaar tegen besluit", "BZ", "123456791");
            _program.Connect.AddCaseDocument("DOC-81", "ZK2026-000081");
            var caseType = new CaseType { Identifier = "BZ", ExtendedProperties = new List<ExtendedPropertyValue> { new ExtendedPropertyStringValue { Name = "Subscribers", Value = "ZSA,JOINSamen" } } };
            var updated = new Case { Identifier = "ZK2026-000081", ExternalId = "ZK2026-000081", Description = "Bezwaar tegen besluit", DateCreated = new DateTime(2026, 12, 1), CaseType = caseType };
            var document = new CaseDocument { Identifier = "DOC-81", ExternalId = "DOC-81", CollectionIdentifier = Integrations.Tests.ConnectEntityServiceHost.CaseDocumentsCollection, DateCreated = new DateTime(2026, 12, 1), Case = updated };

            var factory = new ChannelFactory<IEventHandler>(new BasicHttpBinding(), new EndpointAddress(_program.EventHandlerUrl));
            Assert.True(factory.CreateChannel().HandleEvent(new ItemEventData { EventType = "Update", Entity = updated, OldEntity = new Case { Identifier = "ZK2026-000081", ExternalId = "ZK2026-000081", Description = "Bezwaar", DateCreated = new DateTime(2026, 12, 1), CaseType = caseType } }));
            var waited = Stopwatch.StartNew();
            while (!_program.CaseSystem.Cases.Any(c => (string)c.Element(ZknRegister.ZKN + "identificatie") == "ZK2026-000081") && waited.Elapsed < TimeSpan.FromSeconds(60))
            {
                await Task.Delay(250);
            }
            Assert.Contains(_program.JOINSamen.Cases, c => (string)c.Element(ZknRegister.ZKN + "identificatie") == "ZK2026-000081");
            Assert.Contains(_program.CaseSystem.Cases, c => (string)c.Element(ZknRegister.ZKN + "identificatie") == "ZK2026-000081");

            // 316 records a case sent under its external id, which this Connect keeps none of (186 gives one): recorded here by its identifier, which 316 reads too.
            _program.Execute("insert into CaseStatus (SystemId, CaseId, InstanceId) values ('JOINSamen', 'ZK2026-000081', '" + SendNotificationHandlerProgram.InstanceId + "')");
            Assert.True(factory.CreateChannel().HandleEvent(new LinkUnlinkItemEventData { EventType = "Link", Entity = document, LinkedEntity = updated }));
            factory.Close();
            Func<XElement, bool> ofTheCase = d => (string)d.Element(ZknRegister.ZKN + "isRelevantVoor")?.Element(ZknRegister.ZKN + "gerelateerde")?.Element(ZknRegister.ZKN + "identificatie") == "ZK2026-000081";
            waited.Restart();
            while (!_program.JOINSamen.Documents.Any(ofTheCase) && waited.Elapsed < TimeSpan.FromSeconds(60))
            {
                await Task.Delay(250);
            }
            await Task.Delay(1000);
            Assert.Contains(_program.JOINSamen.Documents, d => ofTheCase(d));
            Assert.DoesNotContain(_program.CaseSystem.Documents, d => ofTheCase(d));
        }

        /// <summary>
        /// A case document with a file, linked to a case that JOINSamen was sent, reaches JOINSamen's message distribution with
        /// the file's name and content (316 downloads the file from Connect by its external id: 410's FindFile, 209's GetFile)
        /// and the case system as an edcLk01 of the file.
        /// </summary>
        [Fact]
        public async Task ACaseDocumentWithAFileReachesJOINSamenWithItsContent()
        {
            _program.Connect.AddCaseType("VB", "Verzoek", "ZSA", "ZSA,JOINSamen");
            _program.Connect.AddCitizen("123456792", "Kees");
            _program.Connect.AddCase("ZK2026-000082", "Verzoek om informatie", "VB", "123456792");
            _program.Connect.AddCaseDocument("DOC-82", "ZK2026-000082");
            _program.Connect.AddFile("DOC-82", "verzoek.txt", "Graag de stukken", "FILE-82");
            _program.Execute("insert into CaseStatus (SystemId, CaseId, InstanceId) values ('JOINSamen', 'ZK2026-000082', '" + SendNotificationHandlerProgram.InstanceId + "')");
            var caseType = new CaseType { Identifier = "VB", ExtendedProperties = new List<ExtendedPropertyValue> { new ExtendedPropertyStringValue { Name = "Subscribers", Value = "ZSA,JOINSamen" } } };
            var linked = new Case { Identifier = "ZK2026-000082", ExternalId = "ZK2026-000082", DateCreated = new DateTime(2026, 12, 1), CaseType = caseType };
            var document = new CaseDocument { Identifier = "DOC-82", ExternalId = "DOC-82", CollectionIdentifier = Integrations.Tests.ConnectEntityServiceHost.CaseDocumentsCollection, DateCreated = new DateTime(2026, 12, 1), Case = linked };

            var factory = new ChannelFactory<IEventHandler>(new BasicHttpBinding(), new EndpointAddress(_program.EventHandlerUrl));
            Assert.True(factory.CreateChannel().HandleEvent(new LinkUnlinkItemEventData { EventType = "Link", Entity = document, LinkedEntity = linked }));
            factory.Close();
            Func<XElement, bool> ofTheCase = d => (string)d.Element(ZknRegister.ZKN + "isRelevantVoor")?.Element(ZknRegister.ZKN + "gerelateerde")?.Element(ZknRegister.ZKN + "identificatie") == "ZK2026-000082";
            var waited = Stopwatch.StartNew();
            while (!(_program.JOINSamen.Documents.Any(ofTheCase) && _program.CaseSystem.Documents.Any(ofTheCase)) && waited.Elapsed < TimeSpan.FromSeconds(60))
            {
                await Task.Delay(250);
            }
            var content = _program.JOINSamen.Documents.FirstOrDefault(ofTheCase)?.Element(ZknRegister.ZKN + "inhoud");
            Assert.NotNull(content);
            Assert.Equal("verzoek.txt", (string)content.Attribute(ZknRegister.StUF + "bestandsnaam"));
            Assert.Equal("Graag de stukken", System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(content.Value)));
            Assert.Equal("FILE-82", (string)_program.CaseSystem.Documents.First(ofTheCase).Element(ZknRegister.ZKN + "identificatie"));
        }

        /// <summary>
        /// The handler keeps each pending case event (one a change type, each with its own timer) in 059's Event table;
        /// a later event of one type replaces that row only, so the other pending event is still sent with its own type.
        /// </summary>
        [Fact]
        public void APendingCaseEventKeepsItsTypeWhenAnotherEventOfTheCaseIsStored()
        {
            var events = new Dorneno.Integrations.StUFZKN.Common.db.DBUtility(new Dorneno.Integrations.DataLayer.SQLiteDBContext("Data Source=" + _program.Database))
            {
                InstanceId = SendNotificationHandlerProgram.InstanceId
            };

            events.SetEventDetails("ZK2026-000091", "UPDATE", "Case", "<first/>");
            events.SetEventDetails("ZK2026-000091", "DELETE", "Case", "<deleted/>");
            events.SetEventDetails("ZK2026-000091", "UPDATE", "Case", "<second/>");

            Assert.Equal("<deleted/>", events.GetEventDetails("ZK2026-000091", "Case", "DELETE")?.Message);
            Assert.Equal("<second/>", events.GetEventDetails("ZK2026-000091", "Case", "UPDATE")?.Message);
        }
    }
}
