using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading.Tasks;
using Dorneno.Integrations.StUFLVO.Common.Reception;
using Dorneno.Integrations.StUFLVO.Messages.Reception;
using Rebus.Activation;
using Rebus.Config;
using Xunit;
using BG = Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag;

namespace Integrations.StUFLVO.Tests
{
    /// <summary>
    /// The StUF-LVO reception service (498) with its queues in a folder of its own. The test takes
    /// the OLO processor's part: it answers what the service hands on to the processor's queue.
    /// </summary>
    public sealed class ReceptionService : ServedPart
    {
        public const string ProcessorQueue = "Dorneno.Integrations.StUFLVO.OLOProcessorQueue";
        /// <summary>The application number the processor refuses.</summary>
        public const string Refused = "3003";
        static readonly string root = Path.Combine(Path.GetTempPath(), "l21-lvo-" + Guid.NewGuid().ToString("N"));
        static BuiltinHandlerActivator processor;

        public ReceptionService()
            : base("498_DornenoIntegrationsStUFLVORecept", Path.Combine(root, "queues"), StartProcessor)
        {
        }

        // The processor's part: every application handed on is acknowledged under its correlation id.
        static void StartProcessor(string queues)
        {
            var previous = Environment.GetEnvironmentVariable("REBUS_MSMQ_FOLDER");
            Environment.SetEnvironmentVariable("REBUS_MSMQ_FOLDER", queues);
            try
            {
                processor = new BuiltinHandlerActivator();
                processor.Handle<OmvDi01AanbiedenAanvraagRequest>(async (bus, context, request) =>
                    await bus.Reply(request.Data.update.@object.aanvraagGegevens.aanvraagnummer.Value == Refused
                        ? new Dorneno.Integrations.Base.Messages.BusinessExceptionMessage { CorrelationId = request.CorrelationId, ExceptionDetails = new Dorneno.Integrations.Base.Dtos.BusinessExceptionDto { Code = "BE10001", Message = "De aanvraag is al ontvangen" } }
                        : (object)new StufLvoResponse { CorrelationId = request.CorrelationId }));
                Configure.With(processor)
                    .Transport(t => t.UseMsmq(ProcessorQueue))
                    .Start();
            }
            finally
            {
                Environment.SetEnvironmentVariable("REBUS_MSMQ_FOLDER", previous);
            }
        }

        protected override void Stopped()
        {
            processor.Dispose();
            DeleteFolder(root);
        }
    }

    /// <summary>
    /// A StUF-LVO web part as installed: its web root is the product folder (Web.config,
    /// Global.asax, the .svc, the settings file and product metadata, bin), served by the xsp4
    /// host, with its settings at the cloud configuration stand-in.
    /// </summary>
    public abstract class ServedPart : IDisposable
    {
        public const string InstanceId = "9a8b7c6d-0000-4000-8000-000000000021";
        readonly Process _host;

        public string Root { get; } = Path.Combine(Path.GetTempPath(), "l21-lvo-" + Guid.NewGuid().ToString("N"));
        public string Queues { get; }
        public string Url { get; }
        public CloudConfigurationService.ConfigurationService Configuration { get; }

        protected ServedPart(string partFolder, string queues, Action<string> beforeStart, string service = "OntvangAsynchroon.svc")
        {
            Queues = queues;
            var bin = AppDomain.CurrentDomain.BaseDirectory;
            var part = Path.GetFullPath(Path.Combine(bin, "..", "..", "..", "..", partFolder));
            var product = Path.Combine(Root, "StUFLVO");
            Directory.CreateDirectory(Path.Combine(product, "bin"));
            foreach (var file in new[] { "Web.config", "Global.asax", service })
            {
                File.Copy(Path.Combine(part, file), Path.Combine(product, file));
            }
            foreach (var file in Directory.GetFiles(Path.Combine(part, "bin")))
            {
                File.Copy(file, Path.Combine(product, "bin", Path.GetFileName(file)));
            }
            var configPrefix = "http://127.0.0.1:" + FreePort() + "/config/";
            var config = Path.Combine(product, "Web.config");
            File.WriteAllText(config, File.ReadAllText(config).Replace("http://127.0.0.1:9180/config/", configPrefix));
            Configuration = new CloudConfigurationService.ConfigurationService(configPrefix);
            var settings = "<root><Info><add key=\"InstanceId\" value=\"" + InstanceId + "\" /></Info><Settings>"
                + "<add key=\"StUFLVOVersion\" value=\"0312\" /><add key=\"MaxWaitPeriod\" value=\"20000\" /><add key=\"WaitInterval\" value=\"100\" />"
                + "</Settings></root>";
            Configuration.Settings[InstanceId.ToUpperInvariant()] = settings;
            File.WriteAllText(Path.Combine(product, "StUFLVO_Settings.xml"), settings);
            File.WriteAllText(Path.Combine(product, "StUFLVO.ixml"), "<Product><Version>1.0.0</Version></Product>");

            beforeStart(Queues);

            var port = FreePort();
            Url = "http://127.0.0.1:" + port + "/" + service;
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
                        client.DownloadString(Url);
                    }
                    break;
                }
                catch (WebException)
                {
                    System.Threading.Thread.Sleep(500);
                }
            }
        }

        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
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
            Configuration.Dispose();
            DeleteFolder(Root);
            Stopped();
        }

        protected abstract void Stopped();

        protected static void DeleteFolder(string folder)
        {
            for (int attempt = 0; attempt < 5 && Directory.Exists(folder); attempt++)
            {
                try
                {
                    Directory.Delete(folder, true);
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                {
                    System.Threading.Thread.Sleep(1000);
                }
            }
        }
    }

    public class ReceptionTests : IClassFixture<ReceptionService>
    {
        readonly ReceptionService _service;

        public ReceptionTests(ReceptionService service)
        {
            _service = service;
        }

        [Fact]
        public void A_permit_application_sent_by_the_portal_is_handed_to_the_processor_and_acknowledged()
        {
            var client = new OntvangAsynchroonClient(new BasicHttpBinding(), new EndpointAddress(_service.Url));
            var application = new BG.omvDi01AanbiedenAanvraag
            {
                stuurgegevens = new BG.Stuurgegevens { referentienummer = "REF-3001" },
                update = new BG.omvDi01AanbiedenAanvraagUpdate
                {
                    @object = new BG.VRG { aanvraagGegevens = new BG.VRGAanvraagGegevensGrp { aanvraagnummer = new BG.Aanvraagnummere { Value = "3001" } } },
                },
            };

            var answer = client.omvDi01AanbiedenAanvraag(new omvDi01AanbiedenAanvraagRequestWrapper(application));

            Assert.NotNull(answer.Bv03Bericht);
            Assert.Equal("REF-3001", answer.Bv03Bericht.stuurgegevens.crossRefnummer);
        }

        // An application the processor refuses is answered with a Fo03 fault that carries the refusal's code and text.
        [Fact]
        public void A_refused_permit_application_is_answered_with_the_refusals_text()
        {
            using (var client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                client.Headers["SOAPAction"] = "\"omvDi01AanbiedenAanvraag\"";

                var refused = Assert.Throws<WebException>(() => client.UploadString(_service.Url, "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>"
                    + "<lvo:omvDi01AanbiedenAanvraag xmlns:lvo=\"http://www.egem.nl/StUF/sector/lvo/0312\" xmlns:StUF=\"http://www.egem.nl/StUF/StUF0301\">"
                    + "<lvo:stuurgegevens><StUF:berichtcode>Di01</StUF:berichtcode><StUF:referentienummer>REF-" + ReceptionService.Refused + "</StUF:referentienummer></lvo:stuurgegevens>"
                    + "<lvo:update><lvo:object><lvo:aanvraagGegevens><lvo:aanvraagnummer>" + ReceptionService.Refused + "</lvo:aanvraagnummer></lvo:aanvraagGegevens></lvo:object></lvo:update>"
                    + "</lvo:omvDi01AanbiedenAanvraag></s:Body></s:Envelope>"));
                var fault = new StreamReader(refused.Response.GetResponseStream()).ReadToEnd();
                Assert.Contains("Fo03Bericht", fault);
                Assert.Contains("De aanvraag is al ontvangen", fault);
            }
        }

        // The portal writes the body element in the lvo 0312 namespace, as the standard has it.
        [Fact]
        public void A_permit_application_whose_body_is_in_its_StUF_namespace_is_acknowledged()
        {
            var envelope = "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>"
                + "<lvo:omvDi01AanbiedenAanvraag xmlns:lvo=\"http://www.egem.nl/StUF/sector/lvo/0312\" xmlns:StUF=\"http://www.egem.nl/StUF/StUF0301\">"
                + "<lvo:stuurgegevens><StUF:berichtcode>Di01</StUF:berichtcode><StUF:referentienummer>REF-3002</StUF:referentienummer></lvo:stuurgegevens>"
                + "<lvo:update><lvo:object><lvo:aanvraagGegevens><lvo:aanvraagnummer>3002</lvo:aanvraagnummer></lvo:aanvraagGegevens></lvo:object></lvo:update>"
                + "</lvo:omvDi01AanbiedenAanvraag></s:Body></s:Envelope>";
            using (var client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                client.Headers["SOAPAction"] = "\"omvDi01AanbiedenAanvraag\"";

                var answer = client.UploadString(_service.Url, envelope);

                Assert.Contains("Bv03Bericht", answer);
                Assert.Contains("REF-3002", answer);
            }
        }
    }
}
