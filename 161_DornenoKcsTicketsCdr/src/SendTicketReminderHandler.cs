/*
 * Sends reminder e-mails for open tickets that are overdue or near their due date, and counts each
 * confirmed reminder on the ticket. A SendTicketReminderRequest starts a saga. Handle loads
 * tickets (the given ids, or all open ones) and keeps those whose ticket type has e-mail
 * notifications and whose due date falls inside the type's warning window. It then resolves each
 * handler against employees, departments and task mailboxes, groups the tickets by handler and
 * sends up to two mails per handler and type to the e-mail coordinator queue. Each mail's
 * MessageId is kept in the saga data with its ticket ids. Correlated ActionResponse messages raise
 * ReminderCount for those tickets, and the saga completes once no mail is left.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.Tickets.Core.Templates;
using Dorneno.Kcs.Tickets.Dtos;
using Dorneno.Kcs.Tickets.Messages;
using Newtonsoft.Json;
using Rebus.Bus;
using Rebus.Config;
using Rebus.Handlers;
using Rebus.Sagas;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.SystemComponents.Messages;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Tickets.Entities;
using Dorneno.Kcs.Documents.Messages;
using NHibernate;
using Rebus.Transport;

namespace Dorneno.Kcs.Tickets.Cdr
{
	public class SendTicketReminderHandler : Saga<SendTicketReminderSagaData>,
        IAmInitiatedBy<SendTicketReminderRequest>,
        IHandleMessages<SendTicketReminderRequest>,
        IHandleMessages<ActionResponse>
    {
        public IBus Bus { get { return _bus; } }
        readonly IBus _bus;
        readonly log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(SendTicketReminderHandler));

        public SendTicketReminderHandler(IBus bus)
        {
            _bus = bus;
        }

        /// <summary>
        /// There are three paths. A start-up request only schedules the first run and ends. A
        /// request that matched an existing saga is ignored. A new request runs one reminder pass
        /// and, if it came from the scheduler, defers the next one.
        /// </summary>
        public async Task Handle(SendTicketReminderRequest requestMessage)
        {
            try
            {
                if (requestMessage.CalledFromStartup)
                {
                    if (HandlerSettings.SendRemindersAutomatically)
                    {
                        // The deferred request has CalledFromStartup false, so on arrival it takes
                        // the reminder path below instead of this branch. Nothing is deferred when
                        // automatic reminders are off.
                        await _bus.DeferLocal(Common.GetScheduleTime(), new SendTicketReminderRequest() { SessionId = requestMessage.SessionId });
                    }
                    // Nothing to keep: the start-up request's saga has no id to be stored under.
                    MarkAsComplete();
                    return;
                }
                // IsNew is false when the request's UniqueId matched stored saga data (see
                // CorrelateMessages). Such a request sends nothing and, by returning here, also
                // skips the rescheduling at the end.
                if (!IsNew) return;
                // A fresh Id is assigned for this pass. It is sent as OriginalSagaUniqueId with
                // every mail, and ActionResponse.UniqueId is correlated against it.
                Data.Id = Guid.NewGuid();
                Data.ProcessTicketList = new Dictionary<string, List<string>>();
                // Local time decides the weekday. No reminders go out on Saturday or Sunday, or on
                // any day when the scheduler component is disabled, but a scheduler request is
                // still re-deferred below.
                var dayOfWeek = DateTime.Now.DayOfWeek;
                if (dayOfWeek != DayOfWeek.Saturday)
                {
                    if (dayOfWeek != DayOfWeek.Sunday && LoadBalanceManager.IsSchedulerComponentEnabled)
                    {
                        // A request without a session falls back to the static web API token,
                        // which is then used for every mail of this pass.
                        requestMessage.SessionId = requestMessage.SessionId == null ? SessionTokenManager.StaticWebApiToken : requestMessage.SessionId;
                        // The three lookup lists are fetched once per pass and shared by the
                        // handler resolution of every ticket.
                        var employeeList = Common.FetchEmployees();
                        var departmentList = Common.FetchDepartments();
                        var taskmailboxList = Common.GetAllTaskMailboxes();
                    
                        // The result maps a ticket type id to the tickets of that type that are
                        // due for a reminder; it is never null.
                        var ticketDtoListByType = GetUnhandledTickets(requestMessage.TicketIdList, requestMessage.IsFromScheduler);

                        if (ticketDtoListByType != null && ticketDtoListByType.Any())
                        {
                            foreach (var ticketListOfType in ticketDtoListByType)
                            {
                                foreach (var ticketDto in ticketListOfType.Value)
                                {
                                    // Handlers must be resolved before grouping, because
                                    // GetSortedByHandler skips any handler whose HandlerObject is
                                    // still null.
                                    this.SetTicketkHandler(ticketDto, requestMessage.SessionId, employeeList, departmentList, taskmailboxList);
                                }
                                
                                // Grouping runs per ticket type, so a handler with tickets of two
                                // types gets separate mails for each type.
                                var sortedDictionaryByHandler = GetSortedByHandler(ticketListOfType.Value);
                                if (sortedDictionaryByHandler != null && sortedDictionaryByHandler.Any())
                                {
                                    foreach (var handlerTicketList in sortedDictionaryByHandler)
                                    {
                                        SendReminderMail(handlerTicketList.Value, handlerTicketList.Key, requestMessage);
                                    }
                                }
                            }
                        }
                    }
                }

                // Only scheduler requests keep the cycle going. The catch block defers the same
                // request, so a pass that throws does not stop later passes.
                if (requestMessage.IsFromScheduler)
                {
                    await _bus.DeferLocal(Common.GetScheduleTime(), new SendTicketReminderRequest() { IsFromScheduler = true, SessionId = requestMessage.SessionId });
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                if (requestMessage.IsFromScheduler)
                {
                    await _bus.DeferLocal(Common.GetScheduleTime(), new SendTicketReminderRequest() { IsFromScheduler = true, SessionId = requestMessage.SessionId });
                }
            }
        }

        /// <summary>
        /// Builds a map from handler id to that handler's tickets, counting only active handlers
        /// with a resolved HandlerObject and a non-empty id. A ticket with several such handlers is
        /// listed under each: ticket A with active handlers e1 and d1 yields e1:[A] and d1:[A].
        /// Keys are compared exactly, so ids that differ only in case form separate entries.
        /// </summary>
        private Dictionary<string, List<TicketDto>> GetSortedByHandler(List<TicketDto> ticketDtoList)
        {
            var sortedDictionaryByHandlerId = new Dictionary<string, List<TicketDto>>();
            foreach (var item in ticketDtoList)
            {
                if (item != null && item.HandlerList != null && item.HandlerList.Any())
                {
                    foreach (var ticketHandlerDto in item.HandlerList)
                    {
                        if (ticketHandlerDto.HandlerObject != null && ticketHandlerDto.IsActive && !string.IsNullOrEmpty(ticketHandlerDto.HandlerId))
                        {
                            if (sortedDictionaryByHandlerId.ContainsKey(ticketHandlerDto.HandlerId))
                            {
                                sortedDictionaryByHandlerId[ticketHandlerDto.HandlerId].Add(item);
                            }
                            else
                            {
                                sortedDictionaryByHandlerId.Add(ticketHandlerDto.HandlerId, new List<TicketDto> { item });
                            }
                        }
                    }
                }
            }
            return sortedDictionaryByHandlerId;
        }

        /// <summary>
        /// Fills HandlerObject on each handler of the ticket from the list that matches its
        /// HandlerType, comparing ids case-insensitively. A handler whose id is not found gets
        /// null. If the matching list is null or empty, or the type is none of the three,
        /// HandlerObject is left unchanged.
        /// </summary>
        private void SetTicketkHandler(TicketDto ticketDto, string sessionId, List<BaseDto> employeeList, List<BaseDto> departmentList, List<Dorneno.Kcs.Configuration.Dtos.TaskMailboxDto> taskmailboxList)
        {
            if (ticketDto.HandlerList != null && ticketDto.HandlerList.Count > 0)
            {
                foreach (var ticketHandlerDto in ticketDto.HandlerList)
                {
                    if (!string.IsNullOrEmpty(ticketHandlerDto.HandlerId) && ticketHandlerDto.HandlerType == HandlerType.Employee && employeeList!=null && employeeList.Any())
                    {
                        ticketHandlerDto.HandlerObject = employeeList.FirstOrDefault(x => x.Id.ToLowerInvariant() == ticketHandlerDto.HandlerId.ToLowerInvariant());
                    }
                    else if (!string.IsNullOrEmpty(ticketHandlerDto.HandlerId) && ticketHandlerDto.HandlerType == HandlerType.Department && departmentList!=null && departmentList.Any())
                    {
                        ticketHandlerDto.HandlerObject = departmentList.FirstOrDefault(x => x.Id.ToLowerInvariant() == ticketHandlerDto.HandlerId.ToLowerInvariant());
                    }
                    else if (!string.IsNullOrEmpty(ticketHandlerDto.HandlerId) && ticketHandlerDto.HandlerType == HandlerType.Mailbox && taskmailboxList!=null && taskmailboxList.Any())
                    {
                        ticketHandlerDto.HandlerObject = taskmailboxList.FirstOrDefault(x => x.Id.ToLowerInvariant() == ticketHandlerDto.HandlerId.ToLowerInvariant());
                    }
                }
                if (!string.IsNullOrEmpty(ticketDto.CreatedBy))
                {
                    employeeList.FirstOrDefault(x => x.Id.ToLowerInvariant() == ticketDto.CreatedBy.ToLowerInvariant());
                }
            }
        }

        /// <summary>
        /// With ids given, exactly those tickets are loaded, whatever their state. Otherwise every
        /// ticket with no ClosedDate and a State other than 'afgesloten' is loaded. The tickets are
        /// then grouped by type and filtered by that type's warning window.
        /// </summary>
        private Dictionary<string, List<TicketDto>> GetUnhandledTickets(List<string> ticketIdList, bool isFromScheduler)
        {
            var ticketDtoListByType = new List<TicketDto>();
            Dictionary<string, List<TicketDto>> dictionaryByTicketTypeId = new Dictionary<string, List<TicketDto>>();
            using (var persistenceManager = new PersistenceManager())
            {

                using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                {
                    IQuery query = null;
                    if (ticketIdList != null &&  ticketIdList.Count > 0)
                    {
                        const string criteria = @"select t from Dorneno.Kcs.Tickets.Entities.Ticket t where t.Id in (:IdList)";
                        query = cdrPersistenceManager.Session.CreateQuery(criteria);
                        query.SetParameterList("IdList", ticketIdList);
                    }
                    else
                    {
                        const string criteria = @"select t from Dorneno.Kcs.Tickets.Entities.Ticket t where t.ClosedDate is null and t.State != 'afgesloten'";
                        query = cdrPersistenceManager.Session.CreateQuery(criteria);
                    }
                    query.SetTimeout(-1);
                    // Distinct drops repeated references to the same entity from the result list
                    // before the tickets are converted to DTOs.
                    var ticketList = query.List<Ticket>().Distinct().ToList();
                    if (ticketList != null && ticketList.Any())
                    {
                        ticketDtoListByType = Ticket.ToDto(ticketList);
                    }
                    // Types with no configuration entry, or with no e-mail notifications, are
                    // skipped entirely.
                    foreach (var ticketListOfType in ticketDtoListByType.GroupBy(t => t.TicketTypeId))
                    {
                        var ticketList1 = ticketListOfType.ToList<TicketDto>();
                        var ticketType = HandlerSettings.TicketsConfigurationDto.TicketTypes.FirstOrDefault(tt => tt.Id == ticketListOfType.Key);

                        if (ticketType != null && ticketType.EmailNotifications.Count > 0)
                        {
                            List<TicketDto> matchedTickets = new List<TicketDto>();
                            foreach (var ticket in ticketList1)
                            {
                                // Overdue tickets match as well as those due within the window.
                                // With WarnDueDateInNumberOfDays at 3, a ticket due in two
                                // business days and one due last week are both kept, while one due
                                // in five business days is not.
                                if (ticket.DueDate <= DateTime.Now.AddBusinessDays(ticketType.WarnDueDateInNumberOfDays))
                                {
                                    matchedTickets.Add(ticket);
                                }
                            }

                            if (matchedTickets.Any())
                            {
                                // Each group's key is a distinct TicketTypeId and ticketType.Id
                                // equals it, so Add never meets a duplicate key.
                                dictionaryByTicketTypeId.Add(ticketType.Id, matchedTickets);
                            }
                        }
                    }
                    _logger.Debug("No. of ticket reminder would be set: " + ticketDtoListByType.Count);
                    return dictionaryByTicketTypeId;
                }
            }
        }

        /// <summary>
        /// Sends up to two mails to one handler for tickets of one type. A first reminder covers
        /// tickets never reminded (ReminderCount 0) and a second reminder covers the rest, each
        /// only if that notification kind exists and is enabled. The type is read from the first
        /// ticket, which holds for the whole list because Handle passes tickets of a single type.
        /// </summary>
        private void SendReminderMail(List<TicketDto> ticketDtoList, string handlerId, Message requestMessage)
        {
            if (ticketDtoList != null && ticketDtoList.Count > 0)
            {
                var ticketType = HandlerSettings.TicketsConfigurationDto.TicketTypes.FirstOrDefault(tt => tt.Id == ticketDtoList[0].TicketTypeId);
                if (ticketType == null || ticketType.EmailNotifications.Count <= 0)
                {
                    return;
                }

                // One address is resolved for the handler, and both mails share this header.
                var emailAddress = SendEmailHelper.GetEmailAddress(ticketDtoList, handlerId);
                var sendEmailRequest = new SendEmailRequest { EmailDetail = new EmailDto { Header = new EmailHeaderDto { To = new List<string> { emailAddress } }, Body = new EmailBodyDto { IsBodyHtml = true } } };
                var ticketGroupTile = string.Empty;
                if (!string.IsNullOrEmpty(HandlerSettings.TicketsConfigurationDto.TicketGroupTitle))
                {
                    // Only the text before the first '|' of TicketGroupTitle goes to the template;
                    // for example, 'A|B' gives 'A'.
                    ticketGroupTile = HandlerSettings.TicketsConfigurationDto.TicketGroupTitle.Split('|')[0];
                }

                foreach (var ticket in ticketDtoList)
                {
                    ticket.CreatedByText = SendEmailHelper.GetEmployeeNameById(ticket.CreatedBy);
                }
                var ticketEmailNotificationDto = new EmailNotificationDto();

                var listOfTickets = ticketDtoList.Where(t => t.ReminderCount == 0).ToList();
                if (listOfTickets != null && listOfTickets.Any())
                {
                    ticketEmailNotificationDto = ticketType.EmailNotifications.FirstOrDefault(et => et.Type == EmailNotificationType.FirstReminder);
                    if (ticketEmailNotificationDto != null && ticketEmailNotificationDto.IsEnabled)
                    {
                        TemplateHelper.RenderTicketReminderEmail(sendEmailRequest, ticketEmailNotificationDto, listOfTickets, ticketGroupTile);
                        // The send is waited on synchronously because this method is not async.
                        SendReminderEmailRequest(sendEmailRequest, listOfTickets.Select(t => t.Id).ToList(), requestMessage).GetAwaiter().GetResult();
                    }
                }

                // Except removes the first-reminder tickets, which leaves every ticket with a
                // non-zero ReminderCount for the second reminder.
                var listOfTicketsWithReminders = ticketDtoList.Except(listOfTickets).ToList();
                if (listOfTicketsWithReminders != null && listOfTicketsWithReminders.Any())
                {
                    ticketEmailNotificationDto = ticketType.EmailNotifications.FirstOrDefault(et => et.Type == EmailNotificationType.SecondReminder);
                    if (ticketEmailNotificationDto != null && ticketEmailNotificationDto.IsEnabled)
                    {
                        // The same request object is rendered again for the second mail.
                        // SendReminderEmailRequest gives it a new MessageId, so each mail gets its
                        // own entry in ProcessTicketList.
                        TemplateHelper.RenderTicketReminderEmail(sendEmailRequest, ticketEmailNotificationDto, listOfTicketsWithReminders, ticketGroupTile);
                        SendReminderEmailRequest(sendEmailRequest, listOfTicketsWithReminders.Select(t => t.Id).ToList(), requestMessage).GetAwaiter().GetResult();
                    }

                }

            }
        }

        /// <summary>
        /// Stamps the request with the session, the user, a fresh MessageId and the saga id. It
        /// records which tickets the mail covers and then hands the request to the e-mail
        /// coordinator queue.
        /// </summary>
        private async Task SendReminderEmailRequest(SendEmailRequest sendEmailRequest, List<string> ticketIdList, Message requestMessage)
        {
            if (sendEmailRequest != null)
            {
                        sendEmailRequest.SessionId = requestMessage.SessionId;
                        sendEmailRequest.MessageId = Guid.NewGuid().ToString();
                        sendEmailRequest.OriginalSagaUniqueId = Data.Id.ToString();
                        sendEmailRequest.FromHandler = "Dorneno.Kcs.Tickets.Cdr";
                        sendEmailRequest.UserId = requestMessage.UserId;
                        sendEmailRequest.SendEmailRequestFrom = SendEmailRequestFrom.Ticket;
                        // The mapping is recorded before the send: ActionResponse looks up tickets
                        // by MessageId (a response that matches no recorded id changes nothing).
                        Data.ProcessTicketList.Add(sendEmailRequest.MessageId, ticketIdList);
                        await AldevikBus.Send(_bus,
                              ComponentQueueName.EMAIL_COORDINATOR, sendEmailRequest);
            }

        }
        /// <summary>
        /// On a successful send response, increments ReminderCount once for each ticket in that
        /// mail, and forgets that mail; the saga completes once every mail is answered. Failed or
        /// unknown responses are ignored.
        /// </summary>
        public async Task Handle(ActionResponse message)
        {
            // The ContainsKey check turns a repeated success response for the same MessageId into
            // a no-op after the first one, because the entry is removed below.
            if (message != null && message.Result == ActionResult.Success && Data.ProcessTicketList.ContainsKey(message.MessageId))
            {
                using (var persistenceManager = new PersistenceManager())
                {

                    using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                    {
                        var processedTicketIdList = Data.ProcessTicketList[message.MessageId];
                        if (processedTicketIdList != null && processedTicketIdList.Count > 0)
                        {
                            var criteria = @"select t from Dorneno.Kcs.Tickets.Entities.Ticket t where t.Id in (:IdList)";
                            var query = cdrPersistenceManager.Session.CreateQuery(criteria);
                            query.SetParameterList("IdList", processedTicketIdList);
                            query.SetTimeout(-1);
                            var ticketEntityList = query.List<Ticket>();
                            if (ticketEntityList != null && ticketEntityList.Any())
                            {
                                // Each ticket is reloaded and saved on its own. ReminderCount
                                // rises once per successful mail, so a ticket mailed to two
                                // handlers is raised twice.
                                foreach (var ticket in ticketEntityList)
                                {
                                    ticket.ReminderCount++;
                                    cdrPersistenceManager.Save(ticket);
                                }
                            }
                        }
                    }

                }
                Data.ProcessTicketList.Remove(message.MessageId);
                // Completion waits for every outstanding mail, so a mail that only ever gets
                // failed responses keeps the saga open.
                if (Data.ProcessTicketList.Count == 0)
                {
                    MarkAsComplete();
                }
            }
        }

        /// <summary>
        /// Both message types are matched to saga data by comparing their UniqueId with Data.Id. A
        /// request whose UniqueId matches no saga starts a new one.
        /// </summary>
        protected override void CorrelateMessages(ICorrelationConfig<SendTicketReminderSagaData> config)
        {
            config.Correlate<ActionResponse>(m => m.UniqueId, d => d.Id);
            config.Correlate<SendTicketReminderRequest>(m => m.UniqueId, d => d.Id);
        }
    }
}
