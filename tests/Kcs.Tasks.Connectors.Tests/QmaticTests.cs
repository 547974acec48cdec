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
using Qmatic;
using Xunit;

namespace Kcs.Tasks.Connectors.Tests
{
    /// <summary>The Tasks Coordinator, started first so that its queue is there when the connector subscribes.</summary>
    public sealed class TasksCoordinatorPrograms : AreaPrograms
    {
        public TasksCoordinatorPrograms()
            : base(new[] { ("Dorneno.Kcs.Tasks.Coordinator.exe", QmaticPrograms.Coordinator) }, Enumerable.Empty<ConfigurationVariableDto>())
        {
        }
    }

    /// <summary>
    /// The Tasks Coordinator and the Qmatic connector (281), pointed at the calendar replacement
    /// (QMATIC_TEST_PORT, default 42220).
    /// </summary>
    public sealed class QmaticPrograms : AreaPrograms, IDisposable
    {
        public const string Coordinator = "dorneno.kcs.tasks.coordinator";
        public const string Qmatic = "dorneno.kcs.tasks.qmatic";
        static QmaticCalendar _calendar;
        static TasksCoordinatorPrograms _coordinator;

        public QmaticCalendar Calendar => _calendar;

        public QmaticPrograms()
            : base(new[] { ("Dorneno.Kcs.Tasks.Qmatic.exe", Qmatic) }, Settings())
        {
            var subscriptions = Path.Combine(Folder, "subscriptions.json");
            var watch = System.Diagnostics.Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(60) && Failure == null
                && !(File.Exists(subscriptions) && Read(subscriptions).Contains(Qmatic)) && _coordinator.Failure == null)
            {
                Thread.Sleep(200);
            }
        }

        static IEnumerable<ConfigurationVariableDto> Settings()
        {
            _coordinator = new TasksCoordinatorPrograms();
            _calendar = new QmaticCalendar(int.Parse(Environment.GetEnvironmentVariable("QMATIC_TEST_PORT") ?? "42220"));
            var settings = new Dorneno.Kcs.Tasks.Qmatic.DefaultConfigurationSettings().GetSettingsList();
            foreach (var setting in settings)
            {
                setting.Value = setting.Name == "HANDLERENABLED" ? "TRUE" : setting.Name == "QMATICWEBSERVICEURL" ? _calendar.Url : setting.Value;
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
            _calendar.Dispose();
        }
    }

    /// <summary>
    /// The branches and a branch's services, asked through the Tasks Coordinator and answered by
    /// the Qmatic connector from the calendar.
    /// </summary>
    [Collection("Areas")]
    public class QmaticTests : IClassFixture<QmaticPrograms>
    {
        readonly QmaticPrograms _programs;

        public QmaticTests(QmaticPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task TheBranchesAreListed()
        {
            var id = "b" + new Random().Next(100000, 999999);
            _programs.Calendar.AddBranch(id, "Stadhuis " + id);

            var response = await _programs.Ask<FetchAppointmentRelatedLocationResponse>(HubQueueName.TASK, QmaticPrograms.Coordinator, new FetchAppointmentRelatedLocationRequest(),
                r => r.QmaticLocationList != null && r.QmaticLocationList.Any(l => l.PublicId == id));

            Assert.Equal("Stadhuis " + id, response.QmaticLocationList.Single(l => l.PublicId == id).Name);
        }

        [Fact]
        public async Task ABranchsServicesAreListed()
        {
            var id = "b" + new Random().Next(100000, 999999);
            _programs.Calendar.AddBranch(id, "Wijkkantoor", "paspoort", "rijbewijs");

            var response = await _programs.Ask<FetchAppointmentRelatedServicesResponse>(HubQueueName.TASK, QmaticPrograms.Coordinator, new FetchAppointmentRelatedServicesRequest { SelectedLocationPublicId = id });

            Assert.Equal(new[] { "paspoort", "rijbewijs" }, response.QmaticServicesList.Select(s => s.PublicId));
        }

        [Fact]
        public async Task ABookedTimeIsNoLongerOffered()
        {
            var id = "b" + new Random().Next(100000, 999999);
            _programs.Calendar.AddBranch(id, "Stadhuis", 20, "paspoort");
            var day = Enumerable.Range(1, 7).Select(d => DateTime.Today.AddDays(d)).First(d => d.DayOfWeek != DayOfWeek.Saturday && d.DayOfWeek != DayOfWeek.Sunday);
            using (var client = new WebClient())
            {
                // Booked as the connector books an appointment.
                client.Headers.Add(HttpRequestHeader.ContentType, "application/json");
                client.UploadString(_programs.Calendar.Url + "calendar-backend/public/api/v1/branches/" + id + "/services/paspoort/dates/" + day.ToString("yyyy-MM-dd") + "/times/09:20/book", "{\"customer\":{\"firstName\":\"Jan\",\"externalId\":\"P1\"}}");
            }

            var response = await _programs.Ask<FetchAvailableDateOrTimeResponse>(HubQueueName.TASK, QmaticPrograms.Qmatic,
                new FetchAvailableDateOrTimeRequest { ReturnAddress = HubQueueName.TASK, QmaticAvailabilityType = Dorneno.Kcs.Tasks.Dtos.QmaticAvailabilityType.Time, SelectedDate = day.ToString("yyyy-MM-dd"), SelectedLocationPublicId = id, SelectedServicePublicId = "paspoort" });

            Assert.Equal(new[] { "09:00", "09:40", "10:00" }, response.AvailableTimesList.Take(3));
            Assert.Equal(20, response.AppointmentLength);
        }

        [Fact]
        public async Task AnAppointmentBookedForAPersonIsFoundWithThePerson()
        {
            var id = "b" + new Random().Next(100000, 999999);
            var person = Guid.NewGuid().ToString("N");
            _programs.Calendar.AddBranch(id, "Stadhuis", 20, "paspoort");
            var day = Enumerable.Range(1, 7).Select(d => DateTime.Today.AddDays(d)).First(d => d.DayOfWeek != DayOfWeek.Saturday && d.DayOfWeek != DayOfWeek.Sunday);
            var booked = await _programs.Ask<MakeAppointmentExternalResponse>(HubQueueName.TASK, QmaticPrograms.Qmatic, new MakeAppointmentExternalRequest
            {
                RequestId = "CREATE", ReturnAddress = HubQueueName.TASK, LocationWisePublicId = id, ServiceWisePublicId = "paspoort",
                TaskDto = new Dorneno.Kcs.Tasks.Dtos.TaskDto { MainEntityId = person, CustomerOrOrganizationName = "Jan", RequiredCallbackDate = day, CallBetweenStartDate = day.AddHours(9).AddMinutes(20), CreatedById = AreaPrograms.UserId, CreatedDate = DateTime.Now }
            });
            Assert.Equal(QmaticAppointmentStatus.AppointmentBooked, booked.Status);

            var uniqueId = Guid.NewGuid().ToString("N");
            var response = await _programs.Ask<Dorneno.Kcs.Core.Messages.SearchRelatedResponse>(HubQueueName.TASK, QmaticPrograms.Qmatic,
                new SearchRelatedTaskToEntity { SearchRelatedObject = new Dorneno.Kcs.Core.Dtos.SearchRelatedObject { ObjectId = person, ObjectType = "Dorneno.Kcs.Persons.Entities.Person" }, ReturnAddress = HubQueueName.TASK, UniqueId = uniqueId }, r => r.UniqueId == uniqueId);

            var appointment = Assert.IsType<Dorneno.Kcs.Tasks.Dtos.AppointmentDto>(Assert.Single(response.DtoList));
            Assert.Equal(person, Assert.Single(appointment.RelatedEntityList).RelatedEntityId);
        }
    }
}
