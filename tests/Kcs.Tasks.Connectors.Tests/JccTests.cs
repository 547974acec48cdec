using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Tasks.Messages;
using Jcc;
using Kcs.Areas.Tests;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Kcs.Tasks.Connectors.Tests
{
    /// <summary>The Tasks Coordinator and the JCC connector (154), pointed at the JCC stand-in (JCC_TEST_PORT, default 42234).</summary>
    public sealed class JccPrograms : AreaPrograms, IDisposable
    {
        public const string Jcc = "dorneno.kcs.tasks.jcc";
        static JccApi _api;
        static TasksCoordinatorPrograms _coordinator;

        public JccApi Api => _api;

        public JccPrograms()
            : base(new[] { ("Dorneno.Kcs.Tasks.Jcc.exe", Jcc) }, Settings())
        {
        }

        static IEnumerable<ConfigurationVariableDto> Settings()
        {
            _coordinator = new TasksCoordinatorPrograms();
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

        void IDisposable.Dispose()
        {
            Dispose();
            _coordinator.Dispose();
            _api.Dispose();
        }
    }

    /// <summary>An appointment made with JCC as the tasks web part asks it: the connector answers JCC's planning page of the session.</summary>
    [Collection("Areas")]
    public class JccTests : IClassFixture<JccPrograms>
    {
        readonly JccPrograms _programs;

        public JccTests(JccPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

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
