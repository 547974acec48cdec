using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace ExternalData.Tests
{
    /// <summary>
    /// The StUF-BG notification reception service (038) installed as a product folder (Web.config,
    /// Global.asax, the .svc files, the settings file and product metadata, bin), served by the xsp4
    /// host with its settings at the cloud configuration stand-in and its queues in a folder of its own.
    /// </summary>
    public sealed class NotificationReceptionSite : IDisposable
    {
        const string InstanceId = "3C9A5E10-7B2D-4F60-9A1E-038000000001";
        public const string ProcessorQueue = "Dorneno.Integrations.StUFBG.ProcessNotificationQueue";
        readonly Process _host;
        readonly CloudConfigurationService.ConfigurationService _configuration;
        readonly string _prefix;

        public string Root { get; } = Path.Combine(Path.GetTempPath(), "i37-nrs-" + Guid.NewGuid().ToString("N"));
        public string Queues => Path.Combine(Root, "queues");
        public string Url { get; }

        public NotificationReceptionSite()
        {
            var part = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "038_DornenoIntegrationsExternalDataN"));
            var site = Path.Combine(Root, "NotificationReception");
            Directory.CreateDirectory(Path.Combine(site, "bin"));
            foreach (var file in Directory.GetFiles(Path.Combine(part, "bin")))
            {
                File.Copy(file, Path.Combine(site, "bin", Path.GetFileName(file)));
            }
            var prefix = _prefix = "http://127.0.0.1:" + FreePort() + "/config/";
            File.WriteAllText(Path.Combine(site, "Web.config"), File.ReadAllText(Path.Combine(part, "Web.config")).Replace("http://127.0.0.1:9183/config/", prefix));
            foreach (var file in new[] { "Global.asax", "NotificationReceptionService.svc", "NotificationReceptionService310.svc" })
            {
                File.Copy(Path.Combine(part, file), Path.Combine(site, file));
            }
            _configuration = new CloudConfigurationService.ConfigurationService(prefix);
            var settings = "<root><Info><add key=\"InstanceId\" value=\"" + InstanceId + "\" /></Info><Settings></Settings></root>";
            _configuration.Settings[InstanceId] = settings;
            File.WriteAllText(Path.Combine(site, "NotificationReception_Settings.xml"), settings);
            File.WriteAllText(Path.Combine(site, "NotificationReception.ixml"), "<Product><Version>1.0.0</Version></Product>");
            // The processor's input queue, as the installed processor (040) leaves it.
            Directory.CreateDirectory(Path.Combine(Queues, ProcessorQueue));

            var port = FreePort();
            Url = "http://127.0.0.1:" + port + "/NotificationReceptionService310.svc";
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Xsp4Host.exe");
            var start = new ProcessStartInfo("mono", "\"" + exe + "\" --root \"" + site + "\" --port " + port)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = site,
            };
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

        /// <summary>Posts a notification as the register's broker does, retrying while the site starts.</summary>
        public string Post(string action, string body)
        {
            var watch = Stopwatch.StartNew();
            while (true)
            {
                try
                {
                    using (var client = new WebClient())
                    {
                        client.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                        client.Headers["SOAPAction"] = "\"" + action + "\"";
                        return client.UploadString(Url, "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>" + body + "</s:Body></s:Envelope>");
                    }
                }
                catch (WebException ex) when (ex.Response == null && watch.Elapsed < TimeSpan.FromSeconds(90) && !_host.HasExited)
                {
                    System.Threading.Thread.Sleep(500);
                }
            }
        }

        /// <summary>
        /// The processor (040) installed as ProcessNotificationHandler/bin beside this site, with the given
        /// settings at the cloud configuration stand-in, started as its README says on this site's queues;
        /// returned once it runs.
        /// </summary>
        public Process StartProcessor(string settings)
        {
            const string instanceId = "3C9A5E10-7B2D-4F60-9A1E-040000000001";
            var part = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "040_DornenoIntegrationsExternalDataP", "bin", "Debug"));
            var product = Path.Combine(Root, "ProcessNotificationHandler");
            var bin = Path.Combine(product, "bin");
            Directory.CreateDirectory(bin);
            foreach (var file in Directory.GetFiles(part))
            {
                File.Copy(file, Path.Combine(bin, Path.GetFileName(file)));
            }
            var exe = Path.Combine(bin, "Dorneno.Integrations.ExternalData.ProcessNotifications.exe");
            File.WriteAllText(exe + ".config", File.ReadAllText(exe + ".config").Replace("http://127.0.0.1:9183/config/", _prefix));
            settings = "<root><Info><add key=\"InstanceId\" value=\"" + instanceId + "\" /></Info><Settings>" + settings + "</Settings></root>";
            _configuration.Settings[instanceId] = settings;
            File.WriteAllText(Path.Combine(product, "ProcessNotificationHandler_Settings.xml"), settings);
            File.WriteAllText(Path.Combine(product, "ProcessNotificationHandler.ixml"), "<Product><Version>1.0.0</Version></Product>");
            var start = new ProcessStartInfo("mono", "\"" + exe + "\"")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = bin,
            };
            start.EnvironmentVariables["REBUS_MSMQ_FOLDER"] = Queues;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            var processor = Process.Start(start);
            var running = new System.Threading.ManualResetEventSlim();
            processor.OutputDataReceived += (s, e) => { if (e.Data != null && e.Data.Contains("is now running")) running.Set(); };
            processor.BeginOutputReadLine();
            running.Wait(TimeSpan.FromSeconds(90));
            return processor;
        }

        /// <summary>The bodies of the messages waiting in the processor's queue.</summary>
        public string[] ProcessorMessages()
        {
            return Directory.GetFiles(Path.Combine(Queues, ProcessorQueue))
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
            _configuration.Dispose();
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }
    }

    public class NotificationReceptionServiceTests : IClassFixture<NotificationReceptionSite>
    {
        readonly NotificationReceptionSite _site;

        public NotificationReceptionServiceTests(NotificationReceptionSite site)
        {
            _site = site;
        }

        // A notification for another receiver is refused with a Fo03 fault that carries the refusal's code and text.
        [Fact]
        public void A_notification_for_another_receiver_is_refused_with_the_refusals_text()
        {
            var refused = Assert.Throws<WebException>(() => _site.Post("http://www.egem.nl/StUF/sector/bg/0310/npsLk01",
                "<BG:npsLk01 xmlns:BG=\"http://www.egem.nl/StUF/sector/bg/0310\" xmlns:StUF=\"http://www.egem.nl/StUF/StUF0301\">"
                + "<BG:stuurgegevens><StUF:berichtcode>Lk01</StUF:berichtcode><StUF:ontvanger><StUF:organisatie>0363</StUF:organisatie><StUF:applicatie>ONBEKEND</StUF:applicatie></StUF:ontvanger><StUF:referentienummer>REF-NPS-2</StUF:referentienummer></BG:stuurgegevens>"
                + "<BG:parameters><StUF:mutatiesoort>W</StUF:mutatiesoort><StUF:indicatorOvername>V</StUF:indicatorOvername></BG:parameters>"
                + "<BG:object StUF:entiteittype=\"NPS\" StUF:verwerkingssoort=\"W\"><BG:inp.bsn>123456782</BG:inp.bsn></BG:object>"
                + "</BG:npsLk01>"));
            var fault = new System.IO.StreamReader(refused.Response.GetResponseStream()).ReadToEnd();
            Assert.Contains("Fo03Bericht", fault);
            Assert.Contains("StUF012", fault);
            Assert.Contains("Exception BE10009: ", fault);
        }

        // The body in the BG 0310 namespace, as the standard and the register's broker write it; the
        // processor (040) then takes it from its queue and changes the citizen's first names in the
        // engine through Connect's WS entity service (209).
        [Fact]
        public void A_person_notification_is_acknowledged_and_handed_to_the_processor_which_changes_the_citizen()
        {
            using (var connect = new Integrations.Tests.ConnectEntityServiceHost("i37_externaldata_connect"))
            {
                connect.AddCitizen("123456782", "Jan");
                var answer = _site.Post("http://www.egem.nl/StUF/sector/bg/0310/npsLk01",
                    "<BG:npsLk01 xmlns:BG=\"http://www.egem.nl/StUF/sector/bg/0310\" xmlns:StUF=\"http://www.egem.nl/StUF/StUF0301\">"
                    + "<BG:stuurgegevens><StUF:berichtcode>Lk01</StUF:berichtcode><StUF:referentienummer>REF-NPS-1</StUF:referentienummer><StUF:entiteittype>NPS</StUF:entiteittype></BG:stuurgegevens>"
                    + "<BG:parameters><StUF:mutatiesoort>W</StUF:mutatiesoort><StUF:indicatorOvername>V</StUF:indicatorOvername></BG:parameters>"
                    + "<BG:object StUF:entiteittype=\"NPS\" StUF:verwerkingssoort=\"W\"><BG:inp.bsn>123456782</BG:inp.bsn><BG:voornamen>Johannes</BG:voornamen></BG:object>"
                    + "</BG:npsLk01>");

                Assert.Contains("Bv03Bericht", answer);
                var handedOn = Assert.Single(_site.ProcessorMessages());
                Assert.Contains("\"NpsLk01\"", handedOn);
                Assert.Contains("REF-NPS-1", handedOn);
                Assert.Contains("123456782", handedOn);
                Assert.Contains("\"MutationType\":\"W\"", handedOn);

                var processor = _site.StartProcessor(
                    "<add key=\"CitizenCollectionIdentifier\" value=\"" + Integrations.Tests.ConnectEntityServiceHost.CitizensCollection + "\" />"
                    + "<add key=\"ConnectUrl\" value=\"" + connect.Url + "\" />"
                    + "<add key=\"ConnectSystemIdentifier\" value=\"" + Integrations.Tests.ConnectEntityServiceHost.SystemCode + "\" />"
                    + "<add key=\"ConnectPassword\" value=\"" + Integrations.Tests.ConnectEntityServiceHost.Password + "\" />");
                try
                {
                    var watch = Stopwatch.StartNew();
                    while (connect.CitizenFirstName("123456782") != "Johannes" && watch.Elapsed < TimeSpan.FromSeconds(60) && !processor.HasExited)
                    {
                        System.Threading.Thread.Sleep(200);
                    }
                    Assert.Equal("Johannes", connect.CitizenFirstName("123456782"));
                }
                finally
                {
                    if (!processor.HasExited)
                    {
                        processor.Kill();
                        processor.WaitForExit(10000);
                    }
                }
            }
        }
    }
}
