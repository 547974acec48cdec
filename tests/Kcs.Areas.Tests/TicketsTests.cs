using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Tickets.Dtos;
using Dorneno.Kcs.Tickets.Messages;
using Newtonsoft.Json;
using Xunit;

namespace Kcs.Areas.Tests
{
    public sealed class TicketsPrograms : AreaPrograms
    {
        public const string Queue = "dorneno.kcs.tickets.cdr";
        public const string TicketTypeId = "7e1c0a2b3d4f5a6b7c8d9e0f1a2b3c4d";

        public TicketsPrograms()
            : base(new[] { ("Dorneno.Kcs.Tickets.Cdr.exe", Queue) }, Settings(),
                  "Dorneno.Kcs.Tickets.Dtos.TicketTypeDto")
        {
        }

        // One ticket type, as the configuration manager's ticket settings screen stores it.
        internal static IList<ConfigurationVariableDto> Settings()
        {
            var settings = new Dorneno.Kcs.Tickets.Cdr.DefaultConfigurationSettings().GetSettingsList();
            var configuration = new TicketsConfigurationDto();
            configuration.TicketTypes.Add(new TicketTypeDto { Id = TicketTypeId, Title = "Melding", DefaultState = "nieuw", WarnDueDateInNumberOfDays = 2, IsPublished = true });
            settings.Single(s => s.Name == "TICKETSCONFIGURATION").Value = JsonConvert.SerializeObject(configuration);
            return settings;
        }
    }

    /// <summary>
    /// The tickets store's jobs as the tickets hub sends them: issue a ticket, find it, show it,
    /// assign it, call the customer, handle (close) it, count it, delete it.
    /// </summary>
    [Collection("Areas")]
    public class TicketsTests : IClassFixture<TicketsPrograms>
    {
        readonly TicketsPrograms _programs;

        public TicketsTests(TicketsPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task CreateStoresTheTicketWithItsHandler()
        {
            var description = "Streetlight out " + Guid.NewGuid().ToString("N");
            var response = await Create(description);

            Assert.Equal(ActionResult.Success, response.Result);
            Assert.Equal(new[] { description }, _programs.ColumnOnceEqual(_programs.CdrDatabase, "select Description from Ticket where TicketId = @id", response.Ticket.Id, description));
            Assert.Equal(new[] { AreaPrograms.UserId }, _programs.ColumnOnceEqual(_programs.CdrDatabase, "select HandlerId from TicketHandler where TicketId = @id and IsActive = 1", response.Ticket.Id, AreaPrograms.UserId));
        }

        [Fact]
        public async Task SearchFindsTheTicketByAWordOfItsDescription()
        {
            var word = "Pothole" + Guid.NewGuid().ToString("N");
            var created = await Create("Deep " + word + " on the main road");
            await Create("Something else " + Guid.NewGuid().ToString("N"));
            var search = new SearchDto { StringCriteriaList = new List<StringCriteriaDto> { new StringCriteriaDto { Name = "DORNENO.KCS.TICKETS.DTOS.TICKETDTO.DESCRIPTION", Value = word, CompareType = StringCompareType.Contains } } };

            var response = await _programs.Ask<SearchTicketResponse>(HubQueueName.TICKET, TicketsPrograms.Queue, new SearchTicketRequest(search));

            Assert.Equal(created.Ticket.Id, Assert.Single(response.TicketDtoList).Id);
        }

        [Fact]
        public async Task DetailAnswersTheTicketWithItsHandler()
        {
            var created = await Create("Detail " + Guid.NewGuid().ToString("N"));

            var response = await _programs.Ask<FetchTicketDetailResponse>(HubQueueName.TICKET, TicketsPrograms.Queue, new FetchTicketDetailRequest { TicketId = created.Ticket.Id });

            Assert.Equal(created.Ticket.Description, response.Ticket.Description);
            Assert.Equal(AreaPrograms.UserId, Assert.Single(response.Ticket.HandlerList, h => h.IsActive).HandlerId);
        }

        [Fact]
        public async Task AssignMakesTheNewHandlerTheOnlyActiveOne()
        {
            var created = await Create("Assign " + Guid.NewGuid().ToString("N"));
            var request = new AssignTicketRequest
            {
                AssignHistory = new TicketHistoryDto { Id = Guid.NewGuid().ToString("N"), TicketId = created.Ticket.Id, Status = TicketStatus.Reassigned, Reason = "Other department", DateRecorded = DateTime.Now, CreatedById = AreaPrograms.UserId },
                HandlerList = new List<TicketHandlerDto> { new TicketHandlerDto { Id = Guid.NewGuid().ToString("N"), HandlerId = "d0000000000000000000000000000001", HandlerType = HandlerType.Department } },
            };

            var response = await _programs.Ask<AssignTicketResponse>(HubQueueName.TICKET, TicketsPrograms.Queue, request);

            Assert.Equal(ActionResult.Success, response.Result);
            Assert.Equal(new[] { "d0000000000000000000000000000001" }, _programs.ColumnOnceEqual(_programs.CdrDatabase, "select HandlerId from TicketHandler where TicketId = @id and IsActive = 1", created.Ticket.Id, "d0000000000000000000000000000001"));
        }

        [Fact]
        public async Task HandleClosesTheTicket()
        {
            var created = await Create("Handle " + Guid.NewGuid().ToString("N"));
            var request = new HandleTicketRequest
            {
                HandleHistory = new TicketHistoryDto { Id = Guid.NewGuid().ToString("N"), TicketId = created.Ticket.Id, Status = TicketStatus.Handled, Reason = "Repaired", DateRecorded = DateTime.Now, CreatedById = AreaPrograms.UserId },
            };

            var response = await _programs.Ask<HandleTicketResponse>(HubQueueName.TICKET, TicketsPrograms.Queue, request);

            Assert.Equal(ActionResult.Success, response.Result);
            Assert.Equal(new[] { "afgesloten" }, _programs.ColumnOnceEqual(_programs.CdrDatabase, "select State from Ticket where TicketId = @id", created.Ticket.Id, "afgesloten"));
        }

        [Fact]
        public async Task CallAttemptIsCountedOnTheTicket()
        {
            var created = await Create("Call back " + Guid.NewGuid().ToString("N"));
            var request = new AttemptTicketRequest
            {
                AttemptHistory = new TicketHistoryDto { Id = Guid.NewGuid().ToString("N"), TicketId = created.Ticket.Id, Status = TicketStatus.Attempted, Reason = "No answer", DateRecorded = DateTime.Now, CreatedById = AreaPrograms.UserId },
            };

            var response = await _programs.Ask<AttemptTicketResponse>(HubQueueName.TICKET, TicketsPrograms.Queue, request);

            Assert.Equal(ActionResult.Success, response.Result);
            var detail = await _programs.Ask<FetchTicketDetailResponse>(HubQueueName.TICKET, TicketsPrograms.Queue, new FetchTicketDetailRequest { TicketId = created.Ticket.Id });
            Assert.Equal(1, detail.Ticket.Attempts);
        }

        [Fact]
        public async Task StatisticsCountTheOpenTicketsOnTheUsersNameAndDepartment()
        {
            await Create("Count " + Guid.NewGuid().ToString("N"));

            var response = await _programs.Ask<FetchStatisticResponse>(HubQueueName.TICKET, TicketsPrograms.Queue, new FetchStatisticRequest());

            Assert.True(response.OpenedTicketOnMyName.TotalCount > 0);
            Assert.True(response.OpenedTicketOnMyDepartment.TotalCount >= response.OpenedTicketOnMyName.TotalCount);
        }

        [Fact]
        public async Task DeleteRemovesTheTicket()
        {
            var created = await Create("Delete " + Guid.NewGuid().ToString("N"));

            var response = await _programs.Ask<DeleteTicketResponse>(HubQueueName.TICKET, TicketsPrograms.Queue, new DeleteTicketRequest { TicketId = created.Ticket.Id });

            Assert.Equal(ActionResult.Success, response.Result);
            Assert.Empty(_programs.ColumnOnceEqual(_programs.CdrDatabase, "select Description from Ticket where TicketId = @id", created.Ticket.Id));
        }

        Task<CreateOrUpdateTicketResponse> Create(string description)
        {
            var ticket = NewTicket(description);
            return _programs.Ask<CreateOrUpdateTicketResponse>(HubQueueName.TICKET, TicketsPrograms.Queue, new CreateOrUpdateTicketRequest { Ticket = ticket, UniqueId = ticket.Id }, r => r.UniqueId == ticket.Id);
        }

        internal static TicketDto NewTicket(string description)
        {
            return new TicketDto
            {
                Id = Guid.NewGuid().ToString("N"),
                TicketTypeId = TicketsPrograms.TicketTypeId,
                Description = description,
                State = "nieuw",
                CustomerName = "J. Jansen",
                ContactEmail = "j.jansen@example.org",
                HandlerList = new List<TicketHandlerDto> { new TicketHandlerDto { Id = Guid.NewGuid().ToString("N"), HandlerId = AreaPrograms.UserId, HandlerType = HandlerType.Employee, IsActive = true } },
                RelatedEntityList = new List<RelatedEntityDto>(),
                FieldDataList = new List<TicketFieldDataDto>(),
                ThirdParties = new List<TicketThirdPartyDto>(),
            };
        }
    }

    public sealed class TicketsWebPrograms : AreaPrograms
    {
        public TicketsWebPrograms()
            : base(new[] { ("Dorneno.Kcs.Tickets.Cdr.exe", TicketsPrograms.Queue) }, TicketsPrograms.Settings(),
                  "Dorneno.Kcs.Tickets.Dtos.TicketTypeDto")
        {
            WebUrl = StartWeb("263_Web");
        }

        public string WebUrl { get; }
    }

    /// <summary>
    /// The tickets web part (263) under the ASP.NET host, as the browser calls it over SignalR.
    /// </summary>
    [Collection("Areas")]
    public class TicketsWebTests : IClassFixture<TicketsWebPrograms>
    {
        readonly TicketsWebPrograms _programs;

        public TicketsWebTests(TicketsWebPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task TicketsHubShowsTheTicketToTheCaller()
        {
            var ticket = TicketsTests.NewTicket("Shown " + Guid.NewGuid().ToString("N"));
            var id = Assert.Single(await _programs.SendAndWait(HubQueueName.TICKET, TicketsPrograms.Queue, new CreateOrUpdateTicketRequest { Ticket = ticket, UniqueId = ticket.Id },
                _programs.CdrDatabase, "select TicketId from Ticket where Description = @id", ticket.Description));

            var shown = await AreasWebPrograms.InvokeHub(_programs.WebUrl, "TicketsHub", "ticketDetailResponse", "FetchDetail", null, id);

            Assert.Equal(ticket.Description, (string)shown["Description"]);
        }
    }
}
