using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Availability.Messages;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Employees.Messages;
using Microsoft.Rtc.Collaboration.Presence;
using Xunit;

namespace Kcs.Users.Tests
{
    /// <summary>The Lync availability and employees sources on fresh databases, their Lync server the presence store on this machine.</summary>
    public sealed class LyncPrograms : Programs
    {
        public const string AvailabilityQueue = "dorneno.kcs.availability.lync";
        public const string EmployeesQueue = "dorneno.kcs.employees.lync";

        public LyncPrograms()
        {
            Environment_["LYNC_STANDIN_ROOT"] = Path.Combine(Folder, "lync");
            Environment.SetEnvironmentVariable("LYNC_STANDIN_ROOT", Environment_["LYNC_STANDIN_ROOT"]);
            var values = new Dictionary<string, string>
            {
                ["USERURI"] = "sip:kcs@kcs.test",
                ["SERVERFQDN"] = "127.0.0.1",
                ["USERNAME"] = "kcs",
                ["PASSWORD"] = "geheim",
                ["USERDOMAIN"] = "KCS",
                ["EMPLOYEEPICTURE"] = "TRUE",
            };
            ImportEncryptedSettings(new Dorneno.Kcs.Availability.Lync.DefaultConfigurationSettings().GetSettingsList(), values);
            ImportEncryptedSettings(new Dorneno.Kcs.Employees.Lync.DefaultConfigurationSettings().GetSettingsList(), values);
            ODataAnswers["Employees"] = q => "[{\"EMAILADDRESS\":\"jane.doe@kcs.test\"}]";
            ODataAnswers["jane.jpg"] = q => "JPEG jane";
            var odata = Column(NativeDatabase, "SELECT SettingValue FROM ApplicationSettings WHERE SettingKey = @id", "ODataBaseURL").Single();
            PresenceStore.Publish("sip:jane.doe@kcs.test", new PublishedPresence
            {
                Availability = PresenceAvailability.Busy,
                PersonalNote = "Vandaag thuis",
                EmailAddress = "jane.doe@kcs.test",
                PhotoUri = odata + "jane.jpg",
            });
            Start("Dorneno.Kcs.Availability.Lync.exe", AvailabilityQueue);
            Start("Dorneno.Kcs.Employees.Lync.exe", EmployeesQueue);
        }
    }

    /// <summary>
    /// The Lync sources as their starts ask them: the availability source follows each employee's
    /// presence, the employees source reads each employee's note.
    /// </summary>
    public class LyncTests : IClassFixture<LyncPrograms>
    {
        readonly LyncPrograms _programs;

        public LyncTests(LyncPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task AnEmployeesPresenceIsCachedAsAvailability()
        {
            var answer = new TaskCompletionSource<CacheAvailabilityResponse>();
            using (var hub = _programs.StartHub("dorneno.kcs.availability.coordinator",
                h => h.Handle<CacheAvailabilityResponse>(m => { answer.TrySetResult(m); return Task.CompletedTask; }),
                r => r.Map<CacheAvailabilityRequest>(LyncPrograms.AvailabilityQueue)))
            {
                await hub.Bus.Send(new CacheAvailabilityRequest());
                await Programs.WithTimeout(answer.Task);
            }

            var employee = Assert.Single(answer.Task.Result.AvailabilityCollection);
            Assert.Equal("jane.doe@kcs.test", employee.EmployeeId);
            var collection = Assert.Single(employee.AvailabilityCollection);
            Assert.Equal(96, collection.Availability.Count);
            Assert.All(collection.Availability, a => Assert.Equal(FreeBusyStatus.Busy, a.FreeBusyStatus));
        }

        [Fact]
        public async Task AnEmployeesNoteIsReadFromLync()
        {
            var answer = new TaskCompletionSource<CacheEmployeeResponse>();
            using (var hub = _programs.StartHub("dorneno.kcs.employees.coordinator",
                h => h.Handle<CacheEmployeeResponse>(m => { answer.TrySetResult(m); return Task.CompletedTask; }),
                r => r.Map<CacheEmployeeNoteRequest>(LyncPrograms.EmployeesQueue)))
            {
                await hub.Bus.Send(new CacheEmployeeNoteRequest());
                await Programs.WithTimeout(answer.Task);
            }

            var employee = Assert.Single(answer.Task.Result.Employees);
            Assert.Equal("jane.doe@kcs.test", employee.EmailAddress);
            Assert.Equal("Vandaag thuis", employee.Note);
        }

        [Fact]
        public async Task AnEmployeesPictureIsFetchedFromTheContactCard()
        {
            var answer = new TaskCompletionSource<CacheEmployeeResponse>();
            using (var hub = _programs.StartHub("dorneno.kcs.employees.coordinator",
                h => h.Handle<CacheEmployeeResponse>(m =>
                {
                    if (m.CacheEmployeeDataType == Dorneno.Kcs.Employees.Dtos.CacheEmployeeDataType.LyncPicture) answer.TrySetResult(m);
                    return Task.CompletedTask;
                }),
                r => r.Map<CacheEmployeePictureRequest>(LyncPrograms.EmployeesQueue)))
            {
                await hub.Bus.Send(new CacheEmployeePictureRequest());
                await Programs.WithTimeout(answer.Task);
            }

            var employee = Assert.Single(answer.Task.Result.Employees);
            Assert.Equal("jane.doe@kcs.test", employee.EmailAddress);
            Assert.Equal("JPEG jane", System.Text.Encoding.UTF8.GetString(employee.ImageContent));
        }
    }
}
