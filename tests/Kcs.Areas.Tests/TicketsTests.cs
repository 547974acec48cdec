using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using SendEmailRequest = Dorneno.Kcs.Email.Messages.SendEmailRequest;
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
            configuration.TicketTypes.Add(new TicketTypeDto { Id = TicketTypeId, Title = "Melding", DefaultState = "nieuw", WarnDueDateInNumberOfDays = 2, IsPublished = true,
                EmailNotifications = new List<EmailNotificationDto> { new EmailNotificationDto { Type = EmailNotificationType.FirstReminder, IsEnabled = true, Subject = "Herinnering", HtmlBody = "<table><tbody><tr><td>melding</td></tr></tbody></table><table><tbody><tr><td>groet</td></tr></tbody></table>" },
                    new EmailNotificationDto { Type = EmailNotificationType.SecondReminder, IsEnabled = true, Subject = "Herinnering", HtmlBody = settings.Single(s => s.Name == "REMINDEREMAILBODY").Value } } });
            settings.Single(s => s.Name == "TICKETSCONFIGURATION").Value = JsonConvert.SerializeObject(configuration);
            // Saved filters as the settings screen stores them: one for everyone, one switched off, one for another user.
            settings.Single(s => s.Name == "TICKETFILTERCONFIGURATION").Value = JsonConvert.SerializeObject(new[]
            {
                new TicketFilterDto { Title = "Open", Enabled = true },
                new TicketFilterDto { Title = "Old", Enabled = false },
                new TicketFilterDto { Title = "Someone else's", Enabled = true, Handlers = "e0000000000000000000000000000009|0" },
            });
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
        public async Task SearchFindsTheTicketByAWordWithAnApostrophe()
        {
            var word = "'s-Hertogenbosch" + Guid.NewGuid().ToString("N");
            var created = await Create("Bench broken in " + word);
            var search = new SearchDto { StringCriteriaList = new List<StringCriteriaDto> { new StringCriteriaDto { Name = "DORNENO.KCS.TICKETS.DTOS.TICKETDTO.DESCRIPTION", Value = word, CompareType = StringCompareType.Contains } } };

            var response = await _programs.Ask<SearchTicketResponse>(HubQueueName.TICKET, TicketsPrograms.Queue, new SearchTicketRequest(search));

            Assert.Equal(created.Ticket.Id, Assert.Single(response.TicketDtoList).Id);
        }

        [Fact]
        public async Task SearchFindsTheTicketByAValueOfItsField()
        {
            var ticket = NewTicket("Field " + Guid.NewGuid().ToString("N"));
            var district = "North" + Guid.NewGuid().ToString("N");
            ticket.FieldDataList.Add(new TicketFieldDataDto { FieldId = "district", Data = district });
            var created = await _programs.Ask<CreateOrUpdateTicketResponse>(HubQueueName.TICKET, TicketsPrograms.Queue, new CreateOrUpdateTicketRequest { Ticket = ticket, UniqueId = ticket.Id }, r => r.UniqueId == ticket.Id);
            var search = new SearchDto { StringCriteriaList = new List<StringCriteriaDto> { new StringCriteriaDto { Name = "DORNENO.KCS.TICKETS.DTOS.TICKETDTO.FILTER", DisplayName = "district", Value = district } } };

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

        [Fact]
        public async Task DeleteOfAnUnknownTicketIsAnsweredFailure()
        {
            var response = await _programs.Ask<DeleteTicketResponse>(HubQueueName.TICKET, TicketsPrograms.Queue, new DeleteTicketRequest { TicketId = Guid.NewGuid().ToString("N") });

            Assert.Equal(ActionResult.Failure, response.Result);
        }

        [Fact]
        public async Task FilterAnswersTheEnabledFiltersTheUserMayUse()
        {
            var response = await _programs.Ask<GetTicketFilterResponse>(HubQueueName.TICKET, TicketsPrograms.Queue, new GetTicketFilterRequest());

            Assert.Equal(new[] { "Open" }, response.TicketFilters.Select(f => f.Title));
        }

        [Fact]
        public async Task LinkAndUnlinkKeepTheTicketsRelatedEntity()
        {
            var created = await Create("Link " + Guid.NewGuid().ToString("N"));
            var ticket = new SearchRelatedObject { ObjectId = created.Ticket.Id, ObjectType = "Ticket" };
            var person = new List<SearchRelatedObject> { new SearchRelatedObject { ObjectId = Guid.NewGuid().ToString("N"), ObjectType = "Person", ObjectSource = "Native" } };
            const string linked = "select EntityId from TicketRelatedEntity where TicketId = @id";

            var link = await _programs.Ask<LinkEntityResponse>(HubQueueName.TICKET, TicketsPrograms.Queue, new LinkEntityRequest { SourceObject = ticket, DestinationObjects = person, UniqueId = Guid.NewGuid().ToString("N") });

            Assert.Equal(ActionResult.Success, link.Result);
            Assert.Equal(new[] { person[0].ObjectId }, _programs.ColumnOnceEqual(_programs.CdrDatabase, linked, created.Ticket.Id, person[0].ObjectId));

            var unlink = await _programs.Ask<UnlinkRelatedEntityResponse>(HubQueueName.TICKET, TicketsPrograms.Queue, new UnlinkRelatedEntityRequest { SourceObject = ticket, DestinationObjects = person });

            Assert.Equal(ActionResult.Success, unlink.Result);
            Assert.Empty(_programs.ColumnOnceEqual(_programs.CdrDatabase, linked, created.Ticket.Id));
        }

        [Fact]
        public async Task ReminderMailsTheHandlerAndCountsTheSentReminder()
        {
            // The store sends no reminders on Saturday or Sunday.
            if (DateTime.Now.DayOfWeek == DayOfWeek.Saturday || DateTime.Now.DayOfWeek == DayOfWeek.Sunday)
            {
                return;
            }
            var created = await Create("Remind " + Guid.NewGuid().ToString("N"), DateTime.Today);

            var reminded = await Remind(created.Ticket.Id, "select ReminderCount from Ticket where TicketId = @id and ReminderCount > 0");

            Assert.Equal(new[] { "1" }, reminded.Counted);
            Assert.Equal(new[] { AreaPrograms.UserEmail }, reminded.Mail.EmailDetail.Header.To);
            Assert.Contains("<td>groet</td></tr></tbody></table>", reminded.Mail.EmailDetail.Body.Body);
        }

        [Fact]
        public async Task SecondReminderRendersTheDefaultReminderBodysTicketList()
        {
            if (DateTime.Now.DayOfWeek == DayOfWeek.Saturday || DateTime.Now.DayOfWeek == DayOfWeek.Sunday)
            {
                return;
            }
            var created = await Create("Remind again " + Guid.NewGuid().ToString("N"), DateTime.Today);
            await Remind(created.Ticket.Id, "select ReminderCount from Ticket where TicketId = @id and ReminderCount > 0");

            // The ticket was reminded once: the type's SecondReminder, the settings' default body (no <tbody>).
            var reminded = await Remind(created.Ticket.Id, "select ReminderCount from Ticket where TicketId = @id and ReminderCount > 1");

            Assert.Contains(">" + created.Ticket.Description + "<", reminded.Mail.EmailDetail.Body.Body);
            Assert.DoesNotContain("{%", reminded.Mail.EmailDetail.Body.Body);
        }

        /// <summary>
        /// A reminder run for the ticket, with the Email Coordinator's part (take the mail and answer the sender as it
        /// does): the query's rows once it gives one, and the mail.
        /// </summary>
        async Task<(List<string> Counted, SendEmailRequest Mail)> Remind(string ticketId, string counted)
        {
            var mailed = new TaskCompletionSource<SendEmailRequest>();
            using (var mail = _programs.StartHub(ComponentQueueName.EMAIL_COORDINATOR, r => r.Map<ActionResponse>(TicketsPrograms.Queue), h => h.Handle<SendEmailRequest>(async (bus, context, m) =>
            {
                if (m.SendEmailRequestFrom != SendEmailRequestFrom.Ticket) return;
                mailed.TrySetResult(m);
                await bus.Send(new ActionResponse { MessageId = m.MessageId, UniqueId = m.OriginalSagaUniqueId, SessionId = m.SessionId, Result = ActionResult.Success });
            })))
            {
                var rows = await _programs.SendAndWait(HubQueueName.TICKET, TicketsPrograms.Queue, new SendTicketReminderRequest { TicketIdList = new List<string> { ticketId } },
                    _programs.CdrDatabase, counted, ticketId);
                return (rows, await mailed.Task);
            }
        }

        Task<CreateOrUpdateTicketResponse> Create(string description, DateTime? dueDate = null)
        {
            var ticket = NewTicket(description);
            ticket.DueDate = dueDate;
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

        [Fact]
        public async Task TicketsHubLinksTwoPersonsAndUnlinksOne()
        {
            var ticket = TicketsTests.NewTicket("Linked " + Guid.NewGuid().ToString("N"));
            var id = Assert.Single(await _programs.SendAndWait(HubQueueName.TICKET, TicketsPrograms.Queue, new CreateOrUpdateTicketRequest { Ticket = ticket, UniqueId = ticket.Id },
                _programs.CdrDatabase, "select TicketId from Ticket where Description = @id", ticket.Description));
            var source = new SearchRelatedObject { ObjectId = id, ObjectType = "Ticket" };
            var persons = new[] { Guid.NewGuid().ToString("N"), Guid.NewGuid().ToString("N") }.Select(p => new SearchRelatedObject { ObjectId = p, ObjectType = "Person", ObjectSource = "Native" }).ToList();

            var linked = await AreasWebPrograms.InvokeHub(_programs.WebUrl, "TicketsHub", "linkEntityToTicketResponse", "LinkEntityToTicket", null, source, persons);
            var unlinked = await AreasWebPrograms.InvokeHub(_programs.WebUrl, "TicketsHub", "unlinkRelatedEntityResponse", "UnlinkRelatedEntity", null, source, persons.Take(1).ToList());

            Assert.Equal((int)ActionResult.Success, (int)linked["Result"]);
            Assert.Equal((int)ActionResult.Success, (int)unlinked["Result"]);
            Assert.Equal(new[] { persons[1].ObjectId }, _programs.Column(_programs.CdrDatabase, "select EntityId from TicketRelatedEntity where TicketId = @id", id));
        }
    }
}
