using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Tasks.Messages;
using Kcs.Areas.Tests;
using Microsoft.AspNet.SignalR.Client;
using Microsoft.AspNet.SignalR.Client.Transports;
using Xunit;

namespace Kcs.Tasks.Connectors.Tests
{
    /// <summary>
    /// The JCC connector (154), its JCC address on this machine where nothing answers, and the
    /// tasks web part (156) under the ASP.NET host.
    /// </summary>
    public sealed class JccPrograms : AreaPrograms
    {
        public const string Jcc = "dorneno.kcs.tasks.jcc";

        public JccPrograms()
            : base(new[] { ("Dorneno.Kcs.Tasks.Jcc.exe", Jcc) }, Settings())
        {
            WebUrl = StartWeb("156_Web");
        }

        public string WebUrl { get; }

        static IEnumerable<ConfigurationVariableDto> Settings()
        {
            var values = new Dictionary<string, string> { ["HANDLERENABLED"] = "TRUE", ["JCCWEBSERVICEURL"] = "http://127.0.0.1:1/" };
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
    }
}
