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
using SmartCJM;
using Xunit;

namespace Kcs.Tasks.Connectors.Tests
{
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

        [Fact]
        public async Task APreservedTimeIsNoLongerAvailable()
        {
            var uid = "u" + new Random().Next(100000, 999999);
            _programs.Api.AddUnit(uid, "Servicepunt");
            _programs.Api.AddService(uid + "s", "Rijbewijs", 30);
            var day = Enumerable.Range(1, 7).Select(d => DateTime.Today.AddDays(d)).First(d => d.DayOfWeek != DayOfWeek.Saturday && d.DayOfWeek != DayOfWeek.Sunday);
            using (var client = new WebClient())
            {
                // Preserved as the connector preserves a time before booking it.
                client.Headers.Add("api_key", "cjm-key");
                client.DownloadString(_programs.Api.Url + "/appointment/preserve?resource=" + uid + "-1&services=" + uid + "s&date_time=" + day.ToString("yyyy-MM-dd") + "%2009:30:00");
            }

            var response = await _programs.Ask<FetchSmartCJMAvailabilityResponse>(HubQueueName.TASK, SmartCJMPrograms.SmartCJM,
                new FetchSmartCJMAvailabilityRequest { LocationId = uid, ServiceId = uid + "s", From = day, To = day, Amount = 1 });

            Assert.Equal(new[] { "09:00", "10:00", "10:30" }, response.AppointmentDateDto.Take(3).Select(d => d.AppointmentDate.ToString("HH:mm")));
        }
    }
}
