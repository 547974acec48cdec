using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Tasks.Messages;
using Kcs.Areas.Tests;
using Newtonsoft.Json;
using Xunit;

namespace Kcs.Tasks.Connectors.Tests
{
    /// <summary>
    /// A replacement of the SmartCJM appointment API on 127.0.0.1: keeps the units (locations) and
    /// services it is given and lists them to a caller with its API key.
    /// </summary>
    public sealed class SmartCJMApi : IDisposable
    {
        readonly HttpListener _listener = new HttpListener();
        readonly List<object> _units = new List<object>();
        readonly List<object> _services = new List<object>();
        readonly string _apiKey;

        public SmartCJMApi(int port, string apiKey)
        {
            _apiKey = apiKey;
            Url = "http://127.0.0.1:" + port + "/api";
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Url { get; }

        public void AddUnit(string uid, string name)
        {
            lock (_units) _units.Add(new { uid, name });
        }

        public void AddService(string uid, string name, int minutes)
        {
            lock (_services) _services.Add(new { uid, name, service_amount_min = 1, service_amount_max = 2, service_duration_minutes = minutes });
        }

        void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); } catch (Exception) { return; }
                var list = context.Request.Url.AbsolutePath.EndsWith("/unit/list") ? _units : context.Request.Url.AbsolutePath.EndsWith("/service/list") ? _services : null;
                object answer;
                if (context.Request.Headers["api_key"] != _apiKey || list == null)
                {
                    answer = new { status = "ERROR", items_count = "0" };
                }
                else
                {
                    lock (list) answer = new { status = "SUCCESS", items_count = list.Count.ToString(), items = list.ToList() };
                }
                var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer));
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        public void Dispose() => _listener.Close();
    }

    /// <summary>
    /// The Tasks Coordinator and the SmartCJM connector (374), pointed at the API replacement
    /// (SMARTCJM_TEST_PORT, default 42221).
    /// </summary>
    public sealed class SmartCJMPrograms : AreaPrograms, IDisposable
    {
        public const string SmartCJM = "dorneno.kcs.tasks.smartcjm";
        static SmartCJMApi _api;
        static TasksCoordinatorPrograms _coordinator;

        public SmartCJMApi Api => _api;

        public SmartCJMPrograms()
            : base(new[] { ("Dorneno.Kcs.Tasks.SmartCJM.exe", SmartCJM) }, Settings())
        {
            var subscriptions = Path.Combine(Folder, "subscriptions.json");
            var watch = System.Diagnostics.Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(60) && Failure == null
                && !(File.Exists(subscriptions) && Read(subscriptions).Contains(SmartCJM)) && _coordinator.Failure == null)
            {
                Thread.Sleep(200);
            }
        }

        static IEnumerable<ConfigurationVariableDto> Settings()
        {
            _coordinator = new TasksCoordinatorPrograms();
            _api = new SmartCJMApi(int.Parse(Environment.GetEnvironmentVariable("SMARTCJM_TEST_PORT") ?? "42221"), "cjm-key");
            var values = new Dictionary<string, string> { ["HANDLERENABLED"] = "TRUE", ["APIURL"] = _api.Url, ["APIKEY"] = "cjm-key" };
            var settings = new Dorneno.Kcs.Tasks.SmartCJM.DefaultConfigurationSettings().GetSettingsList();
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
            _api.Dispose();
        }
    }

    /// <summary>
    /// The SmartCJM locations, asked through the Tasks Coordinator, and its services, asked of the
    /// connector as the tasks web part does, answered from the appointment API.
    /// </summary>
    [Collection("Areas")]
    public class SmartCJMTests : IClassFixture<SmartCJMPrograms>
    {
        readonly SmartCJMPrograms _programs;

        public SmartCJMTests(SmartCJMPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task TheLocationsAreListed()
        {
            var uid = "u" + new Random().Next(100000, 999999);
            _programs.Api.AddUnit(uid, "Servicepunt " + uid);

            var response = await _programs.Ask<FetchSmartCJMLocationResponse>(HubQueueName.TASK, QmaticPrograms.Coordinator, new FetchAppointmentRelatedLocationRequest(),
                r => r.LocationList != null && r.LocationList.Any(l => l.Uid == uid));

            Assert.Equal("Servicepunt " + uid, response.LocationList.Single(l => l.Uid == uid).Name);
        }

        [Fact]
        public async Task TheServicesAreListedWithTheirDuration()
        {
            var uid = "s" + new Random().Next(100000, 999999);
            _programs.Api.AddService(uid, "Paspoort aanvragen", 20);

            var response = await _programs.Ask<FetchSmartCJMServiceResponse>(HubQueueName.TASK, SmartCJMPrograms.SmartCJM, new FetchSmartCJMServiceRequest(),
                r => r.ServiceList != null && r.ServiceList.Any(s => s.Uid == uid));

            var service = response.ServiceList.Single(s => s.Uid == uid);
            Assert.Equal(("Paspoort aanvragen", 20), (service.Name, service.Duration));
        }
    }
}
