using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Availability.Messages;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Microsoft.Exchange.WebServices.Data;
using Xunit;
using Task = System.Threading.Tasks.Task;

namespace Kcs.Users.Tests
{
    /// <summary>The Exchange availability source on fresh databases, its Exchange server the EWS stand-in.</summary>
    public sealed class ExchangeAvailabilityPrograms : Programs
    {
        public const string Queue = "dorneno.kcs.availability.exchange";

        public ExchangeAvailabilityPrograms()
        {
            EwsUrl = "http://127.0.0.1:" + FreePort() + "/EWS/Exchange.asmx";
            Environment_["EWS_STANDIN_ROOT"] = Path.Combine(Folder, "ews");
            Environment.SetEnvironmentVariable("EWS_STANDIN_ROOT", Environment_["EWS_STANDIN_ROOT"]);
            ImportEncryptedSettings(new Dorneno.Kcs.Availability.Exchange.DefaultConfigurationSettings().GetSettingsList(), new Dictionary<string, string>
            {
                ["EXCHANGESERVER"] = EwsUrl,
                ["EXCHANGELOGONNAME"] = "kcs",
                ["EXCHANGEVERSION"] = ((int)Dorneno.Kcs.Core.Global.ExchangeVersion.Exchange2013).ToString(),
            });
            ODataAnswers["Employees"] = q => q.Contains("'E1'") ? "[{\"EMAILADDRESS\":\"jane.doe@kcs.test\"}]" : "[]";
            Start("Dorneno.Kcs.Availability.Exchange.exe", Queue);
        }

        public string EwsUrl { get; }
    }

    /// <summary>
    /// An employee's availability, as the web hub asks it: the Exchange source reads the
    /// employee's calendar and answers the busy hour with its appointment.
    /// </summary>
    public class ExchangeAvailabilityTests : IClassFixture<ExchangeAvailabilityPrograms>
    {
        readonly ExchangeAvailabilityPrograms _programs;

        public ExchangeAvailabilityTests(ExchangeAvailabilityPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task AnEmployeesAppointmentIsReadFromTheCalendar()
        {
            var day = DateTime.Today.AddDays(1);
            var exchange = new ExchangeService(Microsoft.Exchange.WebServices.Data.ExchangeVersion.Exchange2013) { Url = new Uri(_programs.EwsUrl) };
            new Appointment(exchange) { Subject = "Overleg", Start = day.AddHours(10), End = day.AddHours(11) }
                .Save(new FolderId(WellKnownFolderName.Calendar, new Mailbox("jane.doe@kcs.test")));

            var answer = new TaskCompletionSource<SearchEmployeePresenceResponse>();
            using (var hub = _programs.StartHub("dorneno.kcs.hub.exchangeavailabilitytest",
                h => h.Handle<SearchEmployeePresenceResponse>(m => { answer.TrySetResult(m); return Task.CompletedTask; }),
                r => r.Map<SearchEmployeePresenceRequest>(ExchangeAvailabilityPrograms.Queue)))
            {
                await hub.Bus.Send(new SearchEmployeePresenceRequest
                {
                    EmployeeList = new List<BaseDto> { new BaseDto { Id = "E1" } },
                    StartDate = day,
                    EndDate = day,
                    UserId = "E2",
                    ReturnAddress = "dorneno.kcs.hub.exchangeavailabilitytest",
                    SessionId = SessionTokenManager.StaticSystemSessionId,
                });
                await Programs.WithTimeout(answer.Task);
            }

            var collection = Assert.Single(Assert.Single(answer.Task.Result.EmployeeAvailability).AvailabilityCollection);
            var agendaItem = Assert.Single(collection.AgendaItems);
            Assert.Equal("Overleg", agendaItem.Subject);
            Assert.Equal(day.AddHours(10), agendaItem.StartDate);
            Assert.Equal(FreeBusyStatus.Busy, collection.Availability.Single(a => a.StartDate == day.AddHours(10)).FreeBusyStatus);
            Assert.NotEqual(FreeBusyStatus.Busy, collection.Availability.Single(a => a.StartDate == day.AddHours(11)).FreeBusyStatus);
        }
    }
}
