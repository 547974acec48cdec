using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Tasks.Messages;
using Jcc;
using Kcs.Areas.Tests;
using Microsoft.AspNet.SignalR.Client;
using Microsoft.AspNet.SignalR.Client.Transports;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Kcs.Tasks.Connectors.Tests
{
    /// <summary>
    /// The JCC connector (154), pointed at the JCC stand-in (JCC_TEST_PORT, default 42234), and the
    /// tasks web part (156) under the ASP.NET host.
    /// </summary>
    public sealed class JccPrograms : AreaPrograms, IDisposable
    {
        public const string Jcc = "dorneno.kcs.tasks.jcc";
        static JccApi _api;

        public JccApi Api => _api;

        public JccPrograms()
            : base(new[] { ("Dorneno.Kcs.Tasks.Jcc.exe", Jcc) }, Settings())
        {
            WebUrl = StartWeb("156_Web");
        }

        public string WebUrl { get; }

        void IDisposable.Dispose()
        {
            Dispose();
            _api.Dispose();
        }

        static IEnumerable<ConfigurationVariableDto> Settings()
        {
            _api = new JccApi(int.Parse(Environment.GetEnvironmentVariable("JCC_TEST_PORT") ?? "42234"), "kcs", "jcc-secret");
            var values = new Dictionary<string, string> { ["HANDLERENABLED"] = "TRUE", ["JCCWEBSERVICEURL"] = _api.Url.TrimEnd('/'), ["JCCWEBAPICLIENTID"] = "kcs", ["JCCWEBAPICLIENTSECRET"] = "jcc-secret" };
            var settings = new Dorneno.Kcs.Tasks.Jcc.DefaultConfigurationSettings().GetSettingsList();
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
    }

    [Collection("Areas")]
    public class JccTests : IClassFixture<JccPrograms>
    {
        readonly JccPrograms _programs;

        public JccTests(JccPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        /// <summary>
        /// The hub's JCC appointment relation reaches the JCC connector, which keeps it.
        /// </summary>
        [Fact]
        public async Task TheHubSavesAJccAppointmentRelation()
        {
            var appointment = "A-" + Guid.NewGuid().ToString("N");
            using (var connection = new HubConnection(_programs.WebUrl, new Dictionary<string, string> { ["SessionId"] = AreaPrograms.SessionId, ["UICulture"] = "nl-NL" }))
            {
                var hub = connection.CreateHubProxy("KcsHub");
                await connection.Start(new LongPollingTransport());
                await hub.Invoke("UpdateJccAppointmentRelation", new SaveExternalAppointmentRequest { PersonId = "P-1", AppointmentId = appointment, ReferenceId = "R-1", ObjectSource = "Dorneno.Kcs.Persons.Cdr", UserId = AreaPrograms.UserId, OperationMode = RecordOperationMode.New });
            }

            var watch = Stopwatch.StartNew();
            List<string> rows;
            while ((rows = _programs.Column(_programs.CdrDatabase, "select PersonId from ExternalAppointment where ExternalAppointmentId = @id", appointment)).Count == 0 && watch.Elapsed < TimeSpan.FromSeconds(60))
            {
                await Task.Delay(200);
            }
            Assert.Equal(new[] { "P-1" }, rows);
        }

        /// <summary>An appointment made with JCC as the tasks web part asks it: the connector answers JCC's planning page of the session.</summary>
        [Fact]
        public async Task AnAppointmentIsPlannedOnJccsPage()
        {
            var session = "S" + new Random().Next(100000, 999999);

            var response = await _programs.Ask<MakeAppointmentJccResponse>(HubQueueName.TASK, JccPrograms.Jcc, new MakeAppointmentExternalRequest
            {
                RequestId = "MAAKAFSPRAAK",
                AppointmentId = session,
                BsnNumber = "123456782",
                CustomerInformation = new Dorneno.Kcs.Tasks.Dtos.CustomerInformationDto { FirstName = "Jan" },
            }, r => r.AppointmentId == session);

            Assert.StartsWith(_programs.Api.Url + "plan?session=" + session, response.IFrameUrl);
            using (var client = new WebClient())
            {
                var planned = JObject.Parse(client.DownloadString(response.IFrameUrl + "&start=2027-01-05T10:00:00"));
                Assert.Equal(("Jan", "123456782", "2027-01-05T10:15:00"), ((string)planned["customerList"][0]["FirstName"], (string)planned["customerList"][0]["Identification.SocialSecurityNumber"], ((DateTime)planned["endDateTime"]).ToString("s")));
            }
        }
    }
}
