using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Availability.GroupWise;
using Dorneno.Kcs.Availability.Messages;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Xunit;

namespace Kcs.Users.Tests
{
    /// <summary>The GroupWise availability source on fresh databases, its GroupWise server the SOAP replacement.</summary>
    public sealed class GroupWiseAvailabilityPrograms : Programs
    {
        public const string Queue = "dorneno.kcs.availability.groupwise";

        public GroupWiseAvailabilityPrograms()
        {
            var url = "http://127.0.0.1:" + FreePort() + "/soap";
            Server = new GroupWiseServer(url, "kcs", "geheim");
            ImportEncryptedSettings(new DefaultConfigurationSettings().GetSettingsList(), new Dictionary<string, string>
            {
                ["GROUPWISEURL"] = url,
                ["GROUPWISELOGONNAME"] = "kcs",
                ["GROUPWISEPASSWORD"] = "geheim",
            });
            ODataAnswers["Employees"] = q => q.Contains("'E1'") ? "[{\"EMAILADDRESS\":\"jane.doe@kcs.test\"}]" : "[]";
            Start("Dorneno.Kcs.Availability.GroupWise.exe", Queue);
        }

        public GroupWiseServer Server { get; }

        public override void Dispose()
        {
            base.Dispose();
            Server.Dispose();
        }
    }

    /// <summary>
    /// An employee's availability, as the web hub asks it: the GroupWise source signs in, reads the
    /// employee's free/busy blocks and answers the busy hour in 15-minute slots.
    /// </summary>
    public class GroupWiseAvailabilityTests : IClassFixture<GroupWiseAvailabilityPrograms>
    {
        readonly GroupWiseAvailabilityPrograms _programs;

        public GroupWiseAvailabilityTests(GroupWiseAvailabilityPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task AnEmployeesBusyHourIsReadFromGroupWise()
        {
            var day = DateTime.Today.AddDays(1);
            _programs.Server.Calendars["jane.doe@kcs.test"] = new List<FreeBusyBlock>
            {
                new FreeBusyBlock { startDate = day.AddHours(10), endDate = day.AddHours(11), acceptLevel = AcceptLevel.busy },
            };

            var answer = new TaskCompletionSource<SearchEmployeePresenceResponse>();
            using (var hub = _programs.StartHub("dorneno.kcs.hub.groupwiseavailabilitytest",
                h => h.Handle<SearchEmployeePresenceResponse>(m => { answer.TrySetResult(m); return Task.CompletedTask; }),
                r => r.Map<SearchEmployeePresenceRequest>(GroupWiseAvailabilityPrograms.Queue)))
            {
                await hub.Bus.Send(new SearchEmployeePresenceRequest
                {
                    EmployeeList = new List<BaseDto> { new BaseDto { Id = "E1" } },
                    StartDate = day,
                    EndDate = day,
                    UserId = "E2",
                    ReturnAddress = "dorneno.kcs.hub.groupwiseavailabilitytest",
                    SessionId = SessionTokenManager.StaticSystemSessionId,
                });
                await Programs.WithTimeout(answer.Task);
            }

            var employee = Assert.Single(answer.Task.Result.EmployeeAvailability);
            Assert.Equal("jane.doe@kcs.test", employee.EmployeeId);
            var collection = Assert.Single(employee.AvailabilityCollection);
            Assert.Equal(96, collection.Availability.Count);
            Assert.Equal(FreeBusyStatus.Busy, collection.Availability.Single(a => a.StartDate == day.AddHours(10).AddMinutes(45)).FreeBusyStatus);
            Assert.Equal(FreeBusyStatus.Available, collection.Availability.Single(a => a.StartDate == day.AddHours(11)).FreeBusyStatus);
        }

        [Fact]
        public async Task AnAppointmentOffTheQuarterHoursMakesEverySlotItTouchesBusy()
        {
            var day = DateTime.Today.AddDays(2);
            _programs.Server.Calendars["jane.doe@kcs.test"] = new List<FreeBusyBlock>
            {
                new FreeBusyBlock { startDate = day.AddHours(10).AddMinutes(10), endDate = day.AddHours(10).AddMinutes(50), acceptLevel = AcceptLevel.busy },
            };

            var answer = new TaskCompletionSource<SearchEmployeePresenceResponse>();
            using (var hub = _programs.StartHub("dorneno.kcs.hub.groupwisepartialslottest",
                h => h.Handle<SearchEmployeePresenceResponse>(m => { answer.TrySetResult(m); return Task.CompletedTask; }),
                r => r.Map<SearchEmployeePresenceRequest>(GroupWiseAvailabilityPrograms.Queue)))
            {
                await hub.Bus.Send(new SearchEmployeePresenceRequest
                {
                    EmployeeList = new List<BaseDto> { new BaseDto { Id = "E1" } },
                    StartDate = day,
                    EndDate = day,
                    UserId = "E2",
                    ReturnAddress = "dorneno.kcs.hub.groupwisepartialslottest",
                    SessionId = SessionTokenManager.StaticSystemSessionId,
                });
                await Programs.WithTimeout(answer.Task);
            }

            var slots = Assert.Single(Assert.Single(answer.Task.Result.EmployeeAvailability).AvailabilityCollection).Availability;
            Assert.Equal(FreeBusyStatus.Available, slots.Single(a => a.StartDate == day.AddHours(9).AddMinutes(45)).FreeBusyStatus);
            Assert.Equal(FreeBusyStatus.Busy, slots.Single(a => a.StartDate == day.AddHours(10)).FreeBusyStatus);
            Assert.Equal(FreeBusyStatus.Busy, slots.Single(a => a.StartDate == day.AddHours(10).AddMinutes(45)).FreeBusyStatus);
            Assert.Equal(FreeBusyStatus.Available, slots.Single(a => a.StartDate == day.AddHours(11)).FreeBusyStatus);
        }
    }
}
