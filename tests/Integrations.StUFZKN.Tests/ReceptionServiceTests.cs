using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading.Tasks;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Base.Messages;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUFZKN.Messages;
using Dorneno.Integrations.StUFZKN.NotificationHandlingServiceSync;
using Newtonsoft.Json;
using Rebus.Activation;
using Rebus.Config;
using Rebus.Serialization.Json;
using Xunit;

namespace Integrations.StUFZKN.Tests
{
    /// <summary>
    /// The StUF-ZKN reception service (311) as installed: its product folder holds Web.config,
    /// Global.asax, the services' .svc files, the settings file and bin, served by the xsp4 host,
    /// with its settings at the cloud configuration stand-in. The test takes the reception
    /// handler's part on the synchronous queue: it answers what the service hands on.
    /// </summary>
    public class ReceptionServiceSite : IDisposable
    {
        public const string SyncQueue = "Dorneno.Integrations.StUFZKN.ReceptionHandlerSyncQueue";
        public const string AsyncQueue = "Dorneno.Integrations.StUFZKN.ReceptionHandlerQueue";
        const string InstanceId = "5B2E7C1A-3D4F-4E60-8A9B-0C1D2E3F4A20";
        readonly Process _host;
        readonly CloudConfigurationService.ConfigurationService _configuration;
        readonly BuiltinHandlerActivator _handler = new BuiltinHandlerActivator();
        readonly BuiltinHandlerActivator _notifications = new BuiltinHandlerActivator();

        public string Root { get; } = Path.Combine(Path.GetTempPath(), "h2-zkn-" + Guid.NewGuid().ToString("N"));
        public string Queues { get; }
        public string BaseUrl { get; }

        public ReceptionServiceSite() : this(null, 43210)
        {
        }

        // With a queue folder given, the reception handler that serves it answers; else the test does.
        protected ReceptionServiceSite(string queues, int slot)
        {
            Queues = queues ?? Path.Combine(Root, "queues");
            var bin = AppDomain.CurrentDomain.BaseDirectory;
            var part = Path.GetFullPath(Path.Combine(bin, "..", "..", "..", "..", "311_DornenoIntegrationStUFZKNRecepti"));
            var product = Path.Combine(Root, "ReceptionService");
            Directory.CreateDirectory(Path.Combine(product, "bin"));
            foreach (var file in new[] { "Web.config", "Global.asax", "VerwerkSynchroneKennisgeving.svc", "BeantwoordVraag.svc", "OntvangAsynchroon.svc", "VrijeBerichten.svc", "VrijeBerichten0120.svc" })
            {
                File.Copy(Path.Combine(part, file), Path.Combine(product, file));
            }
            foreach (var file in Directory.GetFiles(Path.Combine(part, "bin")))
            {
                File.Copy(file, Path.Combine(product, "bin", Path.GetFileName(file)));
            }
            var configPrefix = "http://127.0.0.1:" + (Port("STUFZKN_SERVICE_CONFIG_TEST_PORT", 43211) + (slot - 43210) * 2) + "/config/";
            var config = Path.Combine(product, "Web.config");
            File.WriteAllText(config, File.ReadAllText(config).Replace("http://127.0.0.1:9184/config/", configPrefix));
            _configuration = new CloudConfigurationService.ConfigurationService(configPrefix);
            var settings = "<root><Info><add key=\"InstanceId\" value=\"" + InstanceId + "\" /></Info><Settings>"
                + "<add key=\"MaxWaitPeriod\" value=\"20000\" /><add key=\"TempFilePath\" value=\"" + Path.Combine(Root, "files") + "\" />"
                + "<add key=\"MunicipalityCode\" value=\"0363\" /><add key=\"ReceiverOrganization\" value=\"GEM\" /><add key=\"ReceiverApplication\" value=\"BACKEND\" />"
                + "</Settings><ArrayOfVendor><Vendor><Id>1</Id><Application>APPA</Application><Organization>GEM</Organization></Vendor></ArrayOfVendor></root>";
            _configuration.Settings[InstanceId] = settings;
            File.WriteAllText(Path.Combine(product, "ReceptionService_Settings.xml"), settings);
            File.WriteAllText(Path.Combine(product, "ReceptionService.ixml"), "<Product><Version>1.0.0</Version></Product>");

            if (queues == null)
            {
                StartHandler();
            }

            var port = Port("STUFZKN_SERVICE_TEST_PORT", 43210) + (slot - 43210) * 2;
            BaseUrl = "http://127.0.0.1:" + port + "/";
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(bin, "Xsp4Host.exe") + "\" --root \"" + product + "\" --port " + port)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = product,
            };
            start.EnvironmentVariables["REBUS_MSMQ_FOLDER"] = Queues;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            _host = Process.Start(start);
            _host.OutputDataReceived += (s, e) => { };
            _host.BeginOutputReadLine();
            var watch = Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(60) && !_host.HasExited)
            {
                try
                {
                    using (var client = new WebClient())
                    {
                        client.DownloadString(BaseUrl + "VerwerkSynchroneKennisgeving.svc");
                    }
                    break;
                }
                catch (WebException)
                {
                    System.Threading.Thread.Sleep(500);
                }
            }
        }

        // The reception handler's part: a case numbered "Z-1" is refused as the handler refuses an
        // unknown case (a business exception), any other is registered under its number.
        public System.Collections.Concurrent.BlockingCollection<ZAKLK01Request> HandedOn { get; } = new System.Collections.Concurrent.BlockingCollection<ZAKLK01Request>();

        void StartHandler()
        {
            var previous = Environment.GetEnvironmentVariable("REBUS_MSMQ_FOLDER");
            Environment.SetEnvironmentVariable("REBUS_MSMQ_FOLDER", Queues);
            try
            {
                StartNotificationQueue();
                _handler.Handle<ZAKLK02Request>(async (bus, context, request) =>
                {
                    var number = ((ZAKkennisgeving)request.@object[0]).identificatie.Value;
                    if (number == "Z-1")
                    {
                        await bus.Reply(new BusinessExceptionMessage { CorrelationId = request.CorrelationId, ExceptionDetails = new BusinessExceptionDto { Code = "BE120006", Message = "refused" } });
                    }
                    else
                    {
                        await bus.Reply(new ZAKLK02Response { CorrelationId = request.CorrelationId, Number = number, Identifier = "ID-" + number });
                    }
                });
                Configure.With(_handler)
                    .Serialization(s => s.UseNewtonsoftJson(new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All }))
                    .Transport(t => t.UseMsmq(SyncQueue))
                    .Options(o => o.SetWorkerShutdownTimeout(TimeSpan.FromSeconds(2)))
                    .Start();
            }
            finally
            {
                Environment.SetEnvironmentVariable("REBUS_MSMQ_FOLDER", previous);
            }
        }

        // The asynchronous queue: what the notification service hands on is kept for the test.
        void StartNotificationQueue()
        {
            _notifications.Handle<ZAKLK01Request>(request =>
            {
                HandedOn.Add(request);
                return Task.CompletedTask;
            });
            Configure.With(_notifications)
                .Serialization(s => s.UseNewtonsoftJson(new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All }))
                .Transport(t => t.UseMsmq(AsyncQueue))
                .Options(o => o.SetWorkerShutdownTimeout(TimeSpan.FromSeconds(2)))
                .Start();
        }

        static int Port(string variable, int fallback)
        {
            var value = Environment.GetEnvironmentVariable(variable);
            return string.IsNullOrEmpty(value) ? fallback : int.Parse(value);
        }

        public virtual void Dispose()
        {
            try
            {
                if (!_host.HasExited)
                {
                    _host.Kill();
                    _host.WaitForExit(10000);
                }
            }
            catch (InvalidOperationException)
            {
            }
            _handler.Dispose();
            _notifications.Dispose();
            _configuration.Dispose();
            if (Environment.GetEnvironmentVariable("H2_KEEP") == null) { try { Directory.Delete(Root, true); } catch (IOException) { } }
        }
    }

    /// <summary>
    /// The reception service with the reception handler program (060) behind it on the same queues.
    /// </summary>
    public sealed class QuestionServiceSite : ReceptionServiceSite
    {
        static ReceptionHandlerProgram handler;

        public QuestionServiceSite() : base((handler = new ReceptionHandlerProgram()).Queues, 43211)
        {
        }

        public override void Dispose()
        {
            base.Dispose();
            handler.Dispose();
        }
    }

    /// <summary>
    /// The reception service with the reception handler program (060) behind it, its Connect client
    /// pointed at Connect's WS entity service (209) on an engine database with a case type ZT1 that
    /// the vendor APPA may start.
    /// </summary>
    public sealed class ConnectedReceptionSite : ReceptionServiceSite
    {
        static ReceptionHandlerProgram handler;
        static Integrations.Tests.ConnectEntityServiceHost connect;

        public Integrations.Tests.ConnectEntityServiceHost Connect => connect;
        public ReceptionHandlerProgram Handler => handler;

        public ConnectedReceptionSite() : base((handler = new ReceptionHandlerProgram(Settings(connect = new Integrations.Tests.ConnectEntityServiceHost("i37_stufzkn_connect")))).Queues, 43212)
        {
            // Two cases, one after the other, through the same 060.
            Acknowledgement = ReceptionServiceTests.PostLk01(this, "APPA", CaseNumber);
            WaitForCases(1);
            SecondAcknowledgement = ReceptionServiceTests.PostLk01(this, "APPA", SecondCaseNumber);
            WaitForCases(2);
        }

        // 060 creates the case, or refuses it (logged); the service's write is committed once its operation
        // has ended, after its answer.
        void WaitForCases(int count)
        {
            var watch = Stopwatch.StartNew();
            string log = string.Empty;
            while ((log.Split(new[] { "Case is inserted/updated with Identifier" }, StringSplitOptions.None).Length <= count || connect.Cases() < count) && !log.Contains("BusinessExceptionMessage") && watch.Elapsed < TimeSpan.FromSeconds(70))
            {
                System.Threading.Thread.Sleep(500);
                using (var reader = new StreamReader(new FileStream(handler.Log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                {
                    log = reader.ReadToEnd();
                }
            }
        }

        /// <summary>The cases a case system sent (zakLk01) at the start, and the service's answers.</summary>
        public const string CaseNumber = "Z-2026-31";
        public const string SecondCaseNumber = "Z-2026-32";
        public Bv03Response Acknowledgement { get; }
        public Bv03Response SecondAcknowledgement { get; }

        static string Settings(Integrations.Tests.ConnectEntityServiceHost connect)
        {
            connect.AddCaseType("ZT1", "Vergunning", "APPA");
            // Connect keeps a file's external id in IT_EXTID (RGBZ_<id>), where a document question on it finds the file.
            File.AppendAllText(Dorneno.DornenoApp.App.GetQuanoBexIniPath(), "EXTERNALIDCOLUMNEXISTS=1\n");
            return "<add key=\"ConnectUrl\" value=\"" + connect.Url + "\" />"
                + "<add key=\"ConnectSystemIdentifier\" value=\"" + Integrations.Tests.ConnectEntityServiceHost.SystemCode + "\" />"
                + "<add key=\"ConnectPassword\" value=\"" + Integrations.Tests.ConnectEntityServiceHost.Password + "\" />"
                + "<add key=\"CaseCollectionIdentifier\" value=\"" + Integrations.Tests.ConnectEntityServiceHost.CasesCollection + "\" />"
                + "<add key=\"CaseTypeCollectionIdentifier\" value=\"" + Integrations.Tests.ConnectEntityServiceHost.CaseTypesCollection + "\" />"
                + "<add key=\"CitizenCollectionIdentifier\" value=\"" + Integrations.Tests.ConnectEntityServiceHost.CitizensCollection + "\" />"
                + "<add key=\"UnknownCitizenCollectionIdentifier\" value=\"" + Integrations.Tests.ConnectEntityServiceHost.UnknownCitizensCollection + "\" />"
                + "<add key=\"DocumentCollectionIdentifier\" value=\"" + Integrations.Tests.ConnectEntityServiceHost.DocumentsCollection + "\" />"
                + "<add key=\"ListDocumentCollectionIdentifier\" value=\"" + Integrations.Tests.ConnectEntityServiceHost.DocumentsCollection + "\" />"
                + "<add key=\"TempFilePath\" value=\"" + Path.Combine(Path.GetTempPath(), "i37_stufzkn_connect_files") + "\" />";
        }

        public override void Dispose()
        {
            base.Dispose();
            connect.Dispose();
            handler.Dispose();
        }
    }

    [Collection("StUF-ZKN programs")]
    public class ConnectedReceptionTests : IClassFixture<ConnectedReceptionSite>
    {
        readonly ConnectedReceptionSite _site;

        public ConnectedReceptionTests(ConnectedReceptionSite site)
        {
            _site = site;
        }

        // A case system's new cases (zakLk01) go through 311 to the reception handler (060), which
        // creates them in the engine through Connect.
        [Fact]
        public void ANewCaseFromACaseSystemIsCreatedInTheEngineThroughConnect()
        {
            Assert.Equal(Dorneno.Integrations.StUF.Berichtcode.Bv03, _site.Acknowledgement.Bv03Bericht.stuurgegevens.berichtcode);
            Assert.Equal(Dorneno.Integrations.StUF.Berichtcode.Bv03, _site.SecondAcknowledgement.Bv03Bericht.stuurgegevens.berichtcode);
            Assert.Equal(2, _site.Connect.Cases());
        }

        // A case system's question (zakLv01, berichtcode Lv01 as the standard writes it) on each case goes
        // through 311 to 060, which answers it from Connect.
        [Fact]
        public void AQuestionOnTheCaseCreatedThroughConnectIsAnsweredWithTheCase()
        {
            var factory = new ChannelFactory<Dorneno.Integrations.StUFZKN.QuestionHandlingService.IBeantwoordVraag>(new BasicHttpBinding(), new EndpointAddress(_site.BaseUrl + "BeantwoordVraag.svc"));
            try
            {
                foreach (var caseNumber in new[] { ConnectedReceptionSite.CaseNumber, ConnectedReceptionSite.SecondCaseNumber })
                {
                    var question = new Dorneno.Integrations.StUF.ZKN.v0310.BeantwoordVraag.zakLv01
                    {
                        stuurgegevens = new Dorneno.Integrations.StUF.ZKN.v0310.BeantwoordVraag.ZAKStuurgegevensLv01 { berichtcode = Dorneno.Integrations.StUF.Berichtcode.Lv01, referentienummer = "REF-Q" + caseNumber, zender = new Dorneno.Integrations.StUF.Systeem { organisatie = "GEM", applicatie = "APPA" }, ontvanger = new Dorneno.Integrations.StUF.Systeem { organisatie = "GEM", applicatie = "BACKEND" } },
                        parameters = new ParametersVraag { sortering = "0" },
                        gelijk = new ZAKbasis { entiteittype = "ZAK", identificatie = new ZaakIdentificatiee { Value = caseNumber } },
                        scope = new Dorneno.Integrations.StUF.ZKN.v0310.BeantwoordVraag.zakLv01Scope { @object = new ZAKbasis { entiteittype = "ZAK", identificatie = new ZaakIdentificatiee(), omschrijving = new Omschrijvinge() } },
                    };

                    var answer = factory.CreateChannel().zakLv01(new Dorneno.Integrations.StUFZKN.QuestionHandlingService.ZAKLv01RequestWrapper(question));

                    Assert.Equal(caseNumber, Assert.Single(answer.zakLa01.antwoord).identificatie.Value);
                    Assert.Equal(Dorneno.Integrations.StUF.Berichtcode.La01, answer.zakLa01.stuurgegevens.berichtcode);
                }
            }
            finally
            {
                factory.Abort();
            }
        }

        // A case system's document question (edcLv01) on the file of a document of each case goes through 311
        // to 060, which answers it from Connect with the document.
        [Fact]
        public void ADocumentQuestionOnAFileIsAnsweredWithItsDocument()
        {
            var factory = new ChannelFactory<Dorneno.Integrations.StUFZKN.QuestionHandlingService.IBeantwoordVraag>(new BasicHttpBinding(), new EndpointAddress(_site.BaseUrl + "BeantwoordVraag.svc"));
            try
            {
                foreach (var caseNumber in new[] { ConnectedReceptionSite.CaseNumber, ConnectedReceptionSite.SecondCaseNumber })
                {
                    _site.Connect.AddCaseDocument("D" + caseNumber, caseNumber);
                    _site.Connect.AddFile("D" + caseNumber, "brief.txt", "Brief", "F" + caseNumber);
                    var question = new Dorneno.Integrations.StUF.ZKN.v0310.BeantwoordVraag.edcLv01
                    {
                        stuurgegevens = new Dorneno.Integrations.StUF.ZKN.v0310.BeantwoordVraag.EDCStuurgegevensLv01 { berichtcode = Dorneno.Integrations.StUF.Berichtcode.Lv01, referentienummer = "REF-D" + caseNumber, zender = new Dorneno.Integrations.StUF.Systeem { organisatie = "GEM", applicatie = "APPA" }, ontvanger = new Dorneno.Integrations.StUF.Systeem { organisatie = "GEM", applicatie = "BACKEND" } },
                        parameters = new ParametersVraag { sortering = "0" },
                        gelijk = new EDCbasis { entiteittype = "EDC", identificatie = new DocumentIdentificatiee { Value = "F" + caseNumber } },
                        scope = new Dorneno.Integrations.StUF.ZKN.v0310.BeantwoordVraag.edcLv01Scope { @object = new EDCbasis { entiteittype = "EDC", identificatie = new DocumentIdentificatiee() } },
                    };

                    var answer = factory.CreateChannel().edcLv01(new Dorneno.Integrations.StUFZKN.QuestionHandlingService.EDCLV01RequestWrapper(question));

                    Assert.Equal("F" + caseNumber, Assert.Single(answer.edcLa01.antwoord).identificatie.Value);
                }
            }
            finally
            {
                factory.Abort();
            }
        }
        // A case system's new document of the first case with its file (edcLk02, over the 64 KB a default binding takes) goes
        // through 311 to 060, which stores it through Connect and uploads the file (410's parts of up to 10 MiB, the last
        // one answered "OK").
        [Fact]
        public void ADocumentWithAFileIsStoredThroughConnect()
        {
            var content = new byte[100000];
            content[content.Length - 1] = 7;
            var kennisgeving = new EDCLk02
            {
                stuurgegevens = new Stuurgegevens { berichtcode = Dorneno.Integrations.StUF.Berichtcode.Lk02, referentienummer = "REF-DOC-LK02", zender = new Dorneno.Integrations.StUF.Systeem { organisatie = "GEM", applicatie = "APPA" }, ontvanger = new Dorneno.Integrations.StUF.Systeem { organisatie = "GEM", applicatie = "BACKEND" } },
                parameters = new ParametersKennisgeving { mutatiesoort = Mutatiesoort.T },
                @object = new[]
                {
                    new EDCkennisgeving
                    {
                        entiteittype = "EDC",
                        identificatie = new DocumentIdentificatiee { Value = "DOC-LK02" },
                        titel = new DocumentTitele { Value = "Tekening" },
                        inhoud = new BinaireInhoudbasis { bestandsnaam = "tekening.bin", Value = content },
                        isRelevantVoor = new[] { new EDCZAKbasis { gerelateerde = new ZAKbasis { entiteittype = "ZAK", identificatie = new ZaakIdentificatiee { Value = ConnectedReceptionSite.CaseNumber } } } }
                    }
                }
            };
            var factory = new ChannelFactory<IVerwerkSynchroneKennisgevingClient>(new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue }, new EndpointAddress(_site.BaseUrl + "VerwerkSynchroneKennisgeving.svc"));
            try
            {
                var answer = factory.CreateChannel().edcLk02(new EDCLk02RequestWrapper(kennisgeving));

                Assert.Equal(Dorneno.Integrations.StUF.Berichtcode.Bv02, answer.Bv02Bericht.stuurgegevens.berichtcode);
                Assert.NotEqual("", _site.Connect.DocumentField("DOC-LK02", "ITEM_KEY"));
            }
            finally
            {
                factory.Abort();
            }
        }
        // A case system checks a document out through 300 (geefZaakdocumentbewerken_Di02, berichtcode Di02
        // and StUF:functie as the standard writes them), handed to 060, which checks it out in Connect and answers it with
        // the check-out's id.
        [Fact]
        public void ADocumentIsCheckedOutThroughTheFreeMessages()
        {
            _site.Connect.AddDocument("DOC-CO1");
            _site.Connect.AddFile("DOC-CO1", "plan.txt", "Plan", "FILE-CO1");
            Assert.Matches("[0-9a-f-]{36}", CheckOut("DOC-CO1"));
        }

        string CheckOut(string identificatie)
        {
            var envelope = "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>"
                + "<ZKN:geefZaakdocumentbewerken_Di02 xmlns:ZKN=\"http://www.egem.nl/StUF/sector/zkn/0310\" xmlns:StUF=\"http://www.egem.nl/StUF/StUF0301\">"
                + "<ZKN:stuurgegevens><StUF:berichtcode>Di02</StUF:berichtcode><StUF:zender><StUF:organisatie>GEM</StUF:organisatie><StUF:applicatie>APPA</StUF:applicatie></StUF:zender>"
                + "<StUF:ontvanger><StUF:organisatie>GEM</StUF:organisatie><StUF:applicatie>BACKEND</StUF:applicatie></StUF:ontvanger><StUF:referentienummer>REF-CO1</StUF:referentienummer>"
                + "<StUF:functie>geefZaakdocumentbewerken</StUF:functie></ZKN:stuurgegevens>"
                + "<ZKN:edcLv01><ZKN:gelijk StUF:entiteittype=\"EDC\"><ZKN:identificatie>" + identificatie + "</ZKN:identificatie></ZKN:gelijk></ZKN:edcLv01>"
                + "</ZKN:geefZaakdocumentbewerken_Di02></s:Body></s:Envelope>";
            using (var client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                client.Headers["SOAPAction"] = "\"http://www.egem.nl/StUF/sector/zkn/0310/geefZaakdocumentbewerken_Di02\"";
                var answer = client.UploadString(_site.BaseUrl + "VrijeBerichten.svc", envelope);
                Assert.Contains("geefZaakdocumentbewerken_Du02", answer);
                return System.Text.RegularExpressions.Regex.Match(answer, "<checkedOutId>([^<]*)</checkedOutId>").Groups[1].Value;
            }
        }

        // Two case documents checked out through 300 as above; the first is checked in with a new file (updateZaakdocument_Di02),
        // the check-out of the second cancelled (cancelCheckout_Di02), each with its checkedOutId: both answered Bv02, and
        // both can be checked out again.
        [Fact]
        public void ACaseDocumentIsCheckedInAndAnothersCheckOutCancelledThroughTheFreeMessages()
        {
            foreach (var name in new[] { "DOC-CI1", "DOC-CC1" })
            {
                _site.Connect.AddCaseDocument(name, ConnectedReceptionSite.CaseNumber);
                _site.Connect.AddFile(name, name + ".txt", "Plan", "F" + name);
            }
            var checkedIn = CheckOut("DOC-CI1");
            var cancelled = CheckOut("DOC-CC1");
            Func<string, Dorneno.Integrations.StUF.ZDS.Di02Stuurgegevensuzd> stuurgegevens = reference => new Dorneno.Integrations.StUF.ZDS.Di02Stuurgegevensuzd { berichtcode = Dorneno.Integrations.StUF.Berichtcode.Di02, referentienummer = reference, zender = new Dorneno.Integrations.StUF.Systeem { organisatie = "GEM", applicatie = "APPA" }, ontvanger = new Dorneno.Integrations.StUF.Systeem { organisatie = "GEM", applicatie = "BACKEND" } };
            var factory = new ChannelFactory<Dorneno.Integrations.StUFZKN.VrijeBerichtenService.IVrijeBerichten>(new BasicHttpBinding(), new EndpointAddress(_site.BaseUrl + "VrijeBerichten.svc"));
            try
            {
                var checkIn = new Dorneno.Integrations.StUF.ZDS.v0100.updateZaakdocument_Di02
                {
                    stuurgegevens = stuurgegevens("REF-CI1"),
                    parameters = new Dorneno.Integrations.StUF.ZDS.BaseParameterszsdms { checkedOutId = checkedIn },
                    edcLk02 = new Dorneno.Integrations.StUF.ZDS.KennisgevingEDC { @object = new[] { new Dorneno.Integrations.StUF.ZDS.EDCkennisgevinguzd { entiteittype = "EDC", identificatie = new DocumentIdentificatiee { Value = "DOC-CI1" }, inhoud = new BinaireInhoudbasis { bestandsnaam = "DOC-CI1.txt", Value = System.Text.Encoding.UTF8.GetBytes("Plan, signed") } } } },
                };
                Assert.Equal(Dorneno.Integrations.StUF.Berichtcode.Bv02, factory.CreateChannel().updateZaakdocument_Di02(new Dorneno.Integrations.StUFZKN.VrijeBerichtenService.UpdateZaakdocument_Di02RequestWrapper(checkIn)).Bv02Bericht.stuurgegevens.berichtcode);
                var cancel = new Dorneno.Integrations.StUF.ZDS.v0100.cancelCheckout_Di02
                {
                    stuurgegevens = new Dorneno.Integrations.StUF.ZDS.Di02Stuurgegevenscc { berichtcode = Dorneno.Integrations.StUF.Berichtcode.Di02, referentienummer = "REF-CC1", zender = new Dorneno.Integrations.StUF.Systeem { organisatie = "GEM", applicatie = "APPA" }, ontvanger = new Dorneno.Integrations.StUF.Systeem { organisatie = "GEM", applicatie = "BACKEND" } },
                    parameters = new Dorneno.Integrations.StUF.ZDS.BaseParameterszsdms { checkedOutId = cancelled },
                    document = new Dorneno.Integrations.StUF.ZDS.EDCcce { entiteittype = "EDC", identificatie = new DocumentIdentificatiee { Value = "DOC-CC1" } },
                };
                Assert.Equal(Dorneno.Integrations.StUF.Berichtcode.Bv02, factory.CreateChannel().cancelCheckout_Di02(new Dorneno.Integrations.StUFZKN.VrijeBerichtenService.CancelCheckout_Di02RequestWrapper(cancel)).Bv02Bericht.stuurgegevens.berichtcode);
            }
            finally
            {
                factory.Abort();
            }
            Assert.NotEqual(checkedIn, CheckOut("DOC-CI1"));
            Assert.NotEqual(cancelled, CheckOut("DOC-CC1"));
        }
    }

    /// <summary>The synchronous notification contract as a case system calls it.</summary>
    [ServiceContract(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public interface IVerwerkSynchroneKennisgevingClient
    {
        [OperationContract(Action = "http://www.egem.nl/StUF/sector/zkn/0310/zakLk02", ReplyAction = "http://www.egem.nl/StUF/StUF0301/Bv02Bericht")]
        [FaultContract(typeof(Dorneno.Integrations.StUF.Fo02Bericht), Action = "http://www.egem.nl/StUF/StUF0301/Fo02Bericht", Name = "Fo02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [XmlSerializerFormat(SupportFaults = true)]
        ZAKLk02ResponseWrapper zakLk02(ZAKLk02RequestWrapper zakLk02);

        [OperationContract(Action = "http://www.egem.nl/StUF/sector/zkn/0310/edcLk02", ReplyAction = "http://www.egem.nl/StUF/StUF0301/Bv02Bericht")]
        [FaultContract(typeof(Dorneno.Integrations.StUF.Fo02Bericht), Action = "http://www.egem.nl/StUF/StUF0301/Fo02Bericht", Name = "Fo02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [XmlSerializerFormat(SupportFaults = true)]
        EDCLk02ResponseWrapper edcLk02(EDCLk02RequestWrapper edcLk02);
    }

    [Collection("StUF-ZKN programs")]
    public class ReceptionServiceTests : IClassFixture<ReceptionServiceSite>
    {
        readonly ReceptionServiceSite _site;

        public ReceptionServiceTests(ReceptionServiceSite site)
        {
            _site = site;
        }

        [Fact]
        public void ASynchronousCaseNotificationIsHandedOnAndAcknowledgedWithTheCaseNumber()
        {
            var answer = Post("Z-2026-7");

            Assert.Equal(new[] { "Z-2026-7", "ID-Z-2026-7" }, answer.Bv02Bericht.melding);
        }

        // The refusal comes back at once as a Fo02 fault with the handler's text, not after the wait
        // for an answer (20 s here).
        [Fact]
        public void ANotificationTheHandlerRefusesIsAnsweredWithAFault()
        {
            var watch = Stopwatch.StartNew();

            Assert.Equal("refused", Assert.Throws<FaultException<Dorneno.Integrations.StUF.Fo02Bericht>>(() => Post("Z-1")).Detail.body.omschrijving);
            Assert.True(watch.Elapsed < TimeSpan.FromSeconds(15));
        }

        [Fact]
        public void AValidCaseKennisgevingIsAcknowledgedAndHandedOnAndOneFromAnUnknownSenderRefused()
        {
            var answer = PostLk01("APPA", "Z-2026-11");

            Assert.Equal(Dorneno.Integrations.StUF.Berichtcode.Bv03, answer.Bv03Bericht.stuurgegevens.berichtcode);
            Assert.True(_site.HandedOn.TryTake(out var handedOn, TimeSpan.FromSeconds(20)));
            Assert.Equal("Z-2026-11", handedOn.@object[0].identificatie.Value);

            Assert.NotEmpty(Assert.Throws<FaultException<Dorneno.Integrations.StUF.Fo03Bericht>>(() => PostLk01("ONBEKEND", "Z-2026-12")).Detail.body.omschrijving);
            Assert.False(_site.HandedOn.TryTake(out _, TimeSpan.FromSeconds(2)));
        }

        // The reception API (311's ReceptionController) takes the same message and forwards it to the service.
        [Fact]
        public void AKennisgevingPostedToTheReceptionApiIsForwardedToTheServiceAndAcknowledged()
        {
            var answer = PostLk01("APPA", "Z-2026-21", "api/OntvangAsynchroon");

            Assert.Equal(Dorneno.Integrations.StUF.Berichtcode.Bv03, answer.Bv03Bericht.stuurgegevens.berichtcode);
            Assert.True(_site.HandedOn.TryTake(out var handedOn, TimeSpan.FromSeconds(20)));
            Assert.Equal("Z-2026-21", handedOn.@object[0].identificatie.Value);
        }

        Bv03Response PostLk01(string sender, string caseNumber, string path = "OntvangAsynchroon.svc")
        {
            return PostLk01(_site, sender, caseNumber, path);
        }

        /// <summary>A new case (zakLk01) as a case system sends it, with its initiator by BSN.</summary>
        public static Bv03Response PostLk01(ReceptionServiceSite site, string sender, string caseNumber, string path = "OntvangAsynchroon.svc")
        {
            var factory = new ChannelFactory<IOntvangAsynchroon>(new BasicHttpBinding(), new EndpointAddress(site.BaseUrl + path));
            try
            {
                var initiator = new NPSNININGbasis { Items = new object[] { new BSNe { Value = "123456782" } } };
                var kennisgeving = new ZAKLk01
                {
                    stuurgegevens = new ZAKStuurgegevensLk01
                    {
                        zender = new Dorneno.Integrations.StUF.Systeem { organisatie = "GEM", applicatie = sender },
                        ontvanger = new Dorneno.Integrations.StUF.Systeem { organisatie = "GEM", applicatie = "BACKEND" },
                        referentienummer = "REF-" + caseNumber,
                    },
                    parameters = new ParametersKennisgeving { mutatiesoort = Mutatiesoort.T },
                    @object = new[]
                    {
                        new ZAKkennisgeving
                        {
                            entiteittype = "ZAK",
                            identificatie = new ZaakIdentificatiee { Value = caseNumber },
                            omschrijving = new Omschrijvinge { Value = "Vergunning" },
                            isVan = new[] { new ZAKZKTbasis { gerelateerde = new ZKTbasis { code = new Codee { Value = "ZT1" } } } },
                            heeftAlsInitiator = new[] { new ZAKBTRINIbasis { gerelateerde = new BTRbasis { Items = new object[] { initiator } } } },
                        }
                    }
                };
                return factory.CreateChannel().zakLk01(new ZAKLk01RequestWrapper(kennisgeving));
            }
            finally
            {
                factory.Abort();
            }
        }

        // A refused notification's documents, stored as files on their way to the handler, are all removed again.
        [Fact]
        public void ARefusedNotificationLeavesNoneOfItsDocumentsFiles()
        {
            var documents = new[] { "a.txt", "b.txt" }.Select(name => new ZAKEDCbasis { gerelateerde = new EDCbasis { inhoud = new BinaireInhoudbasis { bestandsnaam = name, Value = new byte[] { 1, 2, 3 } } } }).ToArray();

            Assert.Throws<FaultException<Dorneno.Integrations.StUF.Fo02Bericht>>(() => Post("Z-1", documents));
            var files = Path.Combine(_site.Root, "files");
            Assert.Empty(Directory.Exists(files) ? Directory.GetFiles(files, "*", SearchOption.AllDirectories) : new string[0]);
        }

        ZAKLk02ResponseWrapper Post(string caseNumber, ZAKEDCbasis[] documents = null)
        {
            var factory = new ChannelFactory<IVerwerkSynchroneKennisgevingClient>(new BasicHttpBinding(), new EndpointAddress(_site.BaseUrl + "VerwerkSynchroneKennisgeving.svc"));
            try
            {
                var notification = new ZAKLk02
                {
                    stuurgegevens = new Stuurgegevens { referentienummer = "REF-" + caseNumber },
                    parameters = new ParametersKennisgeving { mutatiesoort = Mutatiesoort.W },
                    @object = new[] { new ZAKkennisgeving { entiteittype = "ZAK", identificatie = new ZaakIdentificatiee { Value = caseNumber }, heeftRelevant = documents } },
                };
                return factory.CreateChannel().zakLk02(new ZAKLk02RequestWrapper(notification));
            }
            finally
            {
                factory.Abort();
            }
        }
    }

    [Collection("StUF-ZKN programs")]
    public class QuestionServiceTests : IClassFixture<QuestionServiceSite>
    {
        readonly QuestionServiceSite _site;

        public QuestionServiceTests(QuestionServiceSite site)
        {
            _site = site;
        }

        // The question goes through the reception handler's validation (237), which refuses a
        // question without its sort order; the refusal comes back at once as a Fo02 fault with its code's text.
        [Fact]
        public void ACaseQuestionIsHandedToTheReceptionHandlerAndItsRefusalAnswered()
        {
            var factory = new ChannelFactory<Dorneno.Integrations.StUFZKN.QuestionHandlingService.IBeantwoordVraag>(new BasicHttpBinding(), new EndpointAddress(_site.BaseUrl + "BeantwoordVraag.svc"));
            try
            {
                var question = new Dorneno.Integrations.StUF.ZKN.v0310.BeantwoordVraag.zakLv01
                {
                    stuurgegevens = new Dorneno.Integrations.StUF.ZKN.v0310.BeantwoordVraag.ZAKStuurgegevensLv01 { berichtcode = Dorneno.Integrations.StUF.Berichtcode.Lv01, referentienummer = "REF-Q1", zender = new Dorneno.Integrations.StUF.Systeem { organisatie = "GEM", applicatie = "APPA" }, ontvanger = new Dorneno.Integrations.StUF.Systeem { organisatie = "GEM", applicatie = "BACKEND" } },
                    parameters = new ParametersVraag(),
                    gelijk = new ZAKbasis { entiteittype = "ZAK", identificatie = new ZaakIdentificatiee { Value = "Z-2026-9" } },
                    scope = new Dorneno.Integrations.StUF.ZKN.v0310.BeantwoordVraag.zakLv01Scope { @object = new ZAKbasis { entiteittype = "ZAK" } },
                };
                var watch = Stopwatch.StartNew();

                var fault = Assert.Throws<FaultException<Dorneno.Integrations.StUF.Fo02Bericht>>(() => factory.CreateChannel().zakLv01(new Dorneno.Integrations.StUFZKN.QuestionHandlingService.ZAKLv01RequestWrapper(question)));
                Assert.Contains("The search parameters are missing or not valid.", fault.Detail.body.omschrijving);
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(15));
            }
            finally
            {
                factory.Abort();
            }
        }
    }
}
