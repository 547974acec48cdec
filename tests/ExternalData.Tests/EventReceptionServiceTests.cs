using System;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using Dorneno.Integrations.ExternalData.Messages;
using Newtonsoft.Json;
using Rebus.Activation;
using Rebus.Config;
using Rebus.Serialization.Json;
using Xunit;

namespace ExternalData.Tests
{
    /// <summary>The subscription updates of the event reception service (031), as a client's proxy declares them.</summary>
    [ServiceContract(Name = "IEventProcessor")]
    public interface IEventProcessorClient
    {
        [OperationContract(Action = "personsubscriptionupdate")]
        SubscriptionResponse PersonSubscriptionUpdate(PersonSubscriptionRequest personSubscriptionUpdateRequest);

        [OperationContract(Action = "companysubscriptionupdate")]
        SubscriptionResponse CompanySubscriptionUpdate(CompanySubscriptionRequest companySubscriptionupdateRequest);
    }

    /// <summary>
    /// 031 installed as a product folder and served by the xsp4 host, as 038 in NotificationReceptionSite;
    /// the test takes the subscription handler's (039) part on its queue: each request is answered processed.
    /// </summary>
    public class EventReceptionServiceTests : IDisposable
    {
        const string InstanceId = "3C9A5E10-7B2D-4F60-9A1E-031000000001";
        readonly string _root = Path.Combine(Path.GetTempPath(), "i68-ers-" + Guid.NewGuid().ToString("N"));
        readonly CloudConfigurationService.ConfigurationService _configuration;
        readonly BuiltinHandlerActivator _handler = new BuiltinHandlerActivator();
        readonly Process _host;
        readonly string _url;

        public EventReceptionServiceTests()
        {
            var part = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "031_DornenoIntegrationsExternalData"));
            var site = Path.Combine(_root, "EventReception");
            Directory.CreateDirectory(Path.Combine(site, "bin"));
            foreach (var file in Directory.GetFiles(Path.Combine(part, "bin")))
            {
                File.Copy(file, Path.Combine(site, "bin", Path.GetFileName(file)));
            }
            foreach (var file in Directory.GetFiles(part, "*.svc")) File.Copy(file, Path.Combine(site, Path.GetFileName(file)));
            File.Copy(Path.Combine(part, "Global.asax"), Path.Combine(site, "Global.asax"));
            var prefix = "http://127.0.0.1:" + FreePort() + "/config/";
            File.WriteAllText(Path.Combine(site, "Web.config"), File.ReadAllText(Path.Combine(part, "Web.config")).Replace("http://127.0.0.1:9183/config/", prefix));
            _configuration = new CloudConfigurationService.ConfigurationService(prefix);
            var settings = _configuration.Settings[InstanceId] = "<root><Info><add key=\"InstanceId\" value=\"" + InstanceId + "\" /></Info><Settings></Settings></root>";
            File.WriteAllText(Path.Combine(site, "EventReception_Settings.xml"), settings);
            File.WriteAllText(Path.Combine(site, "EventReception.ixml"), "<Product><Version>1.0.0</Version></Product>");
            var queues = Path.Combine(_root, "queues");
            var previous = Environment.GetEnvironmentVariable("REBUS_MSMQ_FOLDER");
            Environment.SetEnvironmentVariable("REBUS_MSMQ_FOLDER", queues);
            _handler.Handle<PersonSubscriptionRequest>((bus, context, request) => bus.Reply(new SubscriptionResponse { CorrelationId = request.CorrelationId, IsProcessed = request.DoReply && request.Identifier == "123456782" }));
            _handler.Handle<CompanySubscriptionRequest>((bus, context, request) => bus.Reply(new SubscriptionResponse { CorrelationId = request.CorrelationId, IsProcessed = request.DoReply && request.Identifier == "12345678" }));
            Configure.With(_handler)
                .Serialization(s => s.UseNewtonsoftJson(new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All }))
                .Transport(t => t.UseMsmq("Dorneno.Integrations.StUFBG.StUFBGSubscriptionQueue"))
                .Start();
            Environment.SetEnvironmentVariable("REBUS_MSMQ_FOLDER", previous);

            var port = FreePort();
            _url = "http://127.0.0.1:" + port + "/EventProcessor.svc";
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Xsp4Host.exe") + "\" --root \"" + site + "\" --port " + port)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                WorkingDirectory = site,
            };
            start.EnvironmentVariables["REBUS_MSMQ_FOLDER"] = queues;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            _host = Process.Start(start);
        }

        static int FreePort()
        {
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            var port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void A_persons_and_a_companys_subscription_update_are_answered_processed()
        {
            var factory = new ChannelFactory<IEventProcessorClient>(new BasicHttpBinding { SendTimeout = TimeSpan.FromSeconds(100) }, _url);
            var client = factory.CreateChannel();
            var watch = Stopwatch.StartNew();
            SubscriptionResponse person;
            while (true)
            {
                try
                {
                    person = client.PersonSubscriptionUpdate(new PersonSubscriptionRequest { Identifier = "123456782", Subscribe = true });
                    break;
                }
                catch (EndpointNotFoundException) when (watch.Elapsed < TimeSpan.FromSeconds(90) && !_host.HasExited)
                {
                    System.Threading.Thread.Sleep(500);
                    client = factory.CreateChannel();
                }
            }
            var company = client.CompanySubscriptionUpdate(new CompanySubscriptionRequest { Identifier = "12345678", Subscribe = true });

            Assert.True(person.IsProcessed, person.ErrorMessage);
            Assert.True(company.IsProcessed, company.ErrorMessage);
        }

        public void Dispose()
        {
            if (!_host.HasExited)
            {
                _host.Kill();
                _host.WaitForExit(10000);
            }
            _handler.Dispose();
            _configuration.Dispose();
            try { Directory.Delete(_root, true); } catch (IOException) { }
        }
    }
}
