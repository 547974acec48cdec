using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using Document = VelviVia.Entities.Document;
using ExtendedPropertyStringValue = VelviVia.Entities.ExtendedPropertyStringValue;
using ExtendedPropertyValue = VelviVia.Entities.ExtendedPropertyValue;
using VelviVia.Events.Interface;
using Xunit;

namespace Integrations.Services.Tests
{
    /// <summary>
    /// BB's Connect event service (006) installed as a BerichtenBox product folder (its Web.config,
    /// Global.asax, .svc and bin, the settings file and product metadata beside them), served by
    /// xsp4 with its settings at the cloud configuration stand-in and its queues in a folder of its own.
    /// </summary>
    public class BbEventService : IDisposable
    {
        public const string InstanceId = "9a8b7c6d-0000-4000-8000-000000000002";
        public const string HandlerQueue = "Dorneno.Integrations.BB.InputQueue";
        readonly Process _host;

        public string Root { get; } = Path.Combine(Path.GetTempPath(), "c20-bbevent-" + Guid.NewGuid().ToString("N"));
        public string Queues => Path.Combine(Root, "queues");
        public string Url { get; }
        public CloudConfigurationService.ConfigurationService Configuration { get; }

        public BbEventService() : this("006_DornenoBBServices", "BerichtenBox", "EventHandlingService.svc")
        {
        }

        protected BbEventService(string partFolder, string productFolder, string service)
        {
            var part = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", partFolder));
            var site = Path.Combine(Root, productFolder);
            Directory.CreateDirectory(Path.Combine(site, "bin"));
            foreach (var file in Directory.GetFiles(Path.Combine(part, "bin")))
            {
                File.Copy(file, Path.Combine(site, "bin", Path.GetFileName(file)));
            }
            var configPrefix = "http://127.0.0.1:" + FreePort() + "/config/";
            File.WriteAllText(Path.Combine(site, "Web.config"), File.ReadAllText(Path.Combine(part, "Web.config")).Replace("http://127.0.0.1:9183/config/", configPrefix));
            File.Copy(Path.Combine(part, "Global.asax"), Path.Combine(site, "Global.asax"));
            File.Copy(Path.Combine(part, service), Path.Combine(site, service));
            Configuration = new CloudConfigurationService.ConfigurationService(configPrefix);
            var settings = "<root><Info><add key=\"InstanceId\" value=\"" + InstanceId + "\" /></Info><Settings>"
                + "<add key=\"SystemId\" value=\"system\" /><add key=\"SystemPassword\" value=\"secret\" /></Settings></root>";
            Configuration.Settings[InstanceId.ToUpperInvariant()] = settings;
            File.WriteAllText(Path.Combine(site, "BB_Settings.xml"), settings);
            File.WriteAllText(Path.Combine(site, "BerichtenBox.ixml"), "<Product><Version>1.0.0</Version></Product>");

            var port = FreePort();
            Url = "http://127.0.0.1:" + port + "/" + service;
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Xsp4Host.exe");
            bool mono = Type.GetType("Mono.Runtime") != null;
            var arguments = "--root \"" + site + "\" --port " + port;
            var start = new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\" " + arguments : arguments)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = site,
            };
            // The BB handler program's input queue, as the installed handler program leaves it.
            Directory.CreateDirectory(Path.Combine(Queues, HandlerQueue));
            start.EnvironmentVariables["REBUS_MSMQ_FOLDER"] = Queues;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            _host = Process.Start(start);
            _host.OutputDataReceived += (s, e) => { };
            _host.BeginOutputReadLine();
        }

        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>Calls the service as Connect does, with an event, retrying while the site starts.</summary>
        public bool Send(ItemEventData itemEvent)
        {
            var watch = Stopwatch.StartNew();
            while (true)
            {
                var factory = new ChannelFactory<IEventHandler>(new BasicHttpBinding(), Url);
                try
                {
                    return factory.CreateChannel().HandleEvent(itemEvent);
                }
                catch (CommunicationException) when (watch.Elapsed < TimeSpan.FromSeconds(90) && !_host.HasExited)
                {
                    System.Threading.Thread.Sleep(500);
                }
                finally
                {
                    factory.Abort();
                }
            }
        }

        public string[] HandlerMessages()
        {
            var queue = Path.Combine(Queues, HandlerQueue);
            // Each message file holds the headers and the body (base64) as JSON.
            return Directory.GetFiles(queue)
                .Select(file => System.Text.Encoding.UTF8.GetString(Convert.FromBase64String((string)Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(file))["Body"])))
                .ToArray();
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
            try
            {
                Directory.Delete(Root, true);
            }
            catch (IOException)
            {
            }
        }
    }

    public class BbEventServiceTests : IClassFixture<BbEventService>
    {
        readonly BbEventService _service;

        public BbEventServiceTests(BbEventService service)
        {
            _service = service;
        }

        static ItemEventData Update(string identifier, params ExtendedPropertyValue[] properties)
        {
            return new ItemEventData
            {
                EventType = "UPDATE",
                Entity = new Document { Identifier = identifier, CollectionIdentifier = "DOCUMENTS", DornenoUniqueID = identifier + "-U", IsProcessed = true, ExtendedProperties = properties.ToList() }
            };
        }

        [Fact]
        public void A_processed_document_from_Connect_goes_to_the_BB_handler_queue_once_and_one_already_sent_does_not()
        {
            _service.Send(Update("DOC-SENT", new ExtendedPropertyStringValue { Name = "SentOption", Value = "Berichtenbox" }));
            _service.Send(Update("DOC-NEW"));
            _service.Send(Update("DOC-NEW"));

            var watch = Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(30) && !_service.HandlerMessages().Any(m => m.Contains("DOC-NEW")))
            {
                System.Threading.Thread.Sleep(300);
            }
            var messages = _service.HandlerMessages();
            Assert.Single(messages, m => m.Contains("DOC-NEW"));
            Assert.DoesNotContain(messages, m => m.Contains("DOC-SENT"));
        }
    }
}

namespace Integrations.Services.Tests
{
    /// <summary>BB's processing response service (007), installed and served as the event service is.</summary>
    public sealed class BbResponseService : BbEventService
    {
        public BbResponseService() : base("007_MessageProcessingResponse", "BerichtVerwerk", "BerichtVerwerkService.svc")
        {
        }
    }

    public class BbResponseServiceTests : IClassFixture<BbResponseService>
    {
        readonly BbResponseService _service;

        public BbResponseServiceTests(BbResponseService service)
        {
            _service = service;
        }

        // The BerichtenBox posts its processing response under its own action; each message's
        // result goes to the BB handler queue as the feedback of its document.
        [Fact]
        public void A_processing_response_is_posted_and_its_feedback_handed_to_the_BB_handler()
        {
            var envelope = "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>"
                + "<BerichtVerwerkResponse xmlns=\"http://schemas.rdw.nl/GEB/BerichtVerwerkService/Types/2009/01\">"
                + "<BatchInformatie><BatchID>B1</BatchID></BatchInformatie>"
                + "<Berichten><Bericht><BerichtID>ab-12-cd</BerichtID><VerwerkingsCode>OK</VerwerkingsCode></Bericht></Berichten>"
                + "</BerichtVerwerkResponse></s:Body></s:Envelope>";
            var watch = Stopwatch.StartNew();
            while (true)
            {
                try
                {
                    using (var client = new WebClient())
                    {
                        client.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                        client.Headers["SOAPAction"] = "\"BerichtVerwerkResponse\"";
                        client.UploadString(_service.Url, envelope);
                    }
                    break;
                }
                catch (WebException ex) when (ex.Response == null && watch.Elapsed < TimeSpan.FromSeconds(90))
                {
                    System.Threading.Thread.Sleep(500);
                }
            }

            while (watch.Elapsed < TimeSpan.FromSeconds(120) && !_service.HandlerMessages().Any(m => m.Contains("AB12CD")))
            {
                System.Threading.Thread.Sleep(300);
            }
            Assert.Contains(_service.HandlerMessages(), m => m.Contains("AB12CD") && m.Contains("OK"));
        }
    }
}
