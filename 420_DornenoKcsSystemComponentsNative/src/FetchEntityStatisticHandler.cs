/*
 * Answers a FetchEntityStatisticRequest with per-channel counts of the current day's work. Handle
 * first resolves an optional employee filter from the request. It then loads today's contact
 * moments and parked sessions once and builds an EntityStatisticDto from those shared lists for
 * each channel token named in the pipe-separated Condition. Callback notes and tickets also run
 * their own queries for created, opened and handled counts. Each query opens its own persistence
 * manager scope and filters in memory by employee ID only when the filter list is non-empty. A
 * response is sent even after an exception, carrying the request's identifiers and the incoming
 * correlation ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.ContactHistory.Dtos;
using Dorneno.Kcs.ContactHistory.Entities;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Core.Serialization;
using Dorneno.Kcs.Reports.DataSource;
using Dorneno.Kcs.SystemComponents.Dtos;
using Dorneno.Kcs.SystemComponents.Messages;
using Dorneno.Kcs.Tasks.Entities;
using Dorneno.Kcs.Tickets.Entities;
using Dorneno.Kcs.Users.Authorization;
using log4net;
using NHibernate;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using Dorneno.Kcs.Sessions.Dtos;
using Dorneno.Kcs.Sessions.Entities;
using EntityStatisticDto = Dorneno.Kcs.Core.Dtos.EntityStatisticDto;
using Task = Dorneno.Kcs.Tasks.Entities.Task;

namespace Dorneno.Kcs.SystemComponents.Native
{
    /// <summary>
    /// Rebus handler for FetchEntityStatisticRequest; fields hold only the logger and bus, so all
    /// per-request data lives in locals passed between the private methods.
    /// </summary>
    [Schema(ClassType.HANDLER)]
    public class FetchEntityStatisticHandler : IHandleMessages<FetchEntityStatisticRequest>
    {
        private ILog _logger;
        /// <summary>
        /// Used only by SendStatisticResponseMessage to send the reply.
        /// </summary>
        private readonly IBus _bus;

        public IBus Bus
        {
            get { return _bus; }
        }

        /// <summary>
        /// The logger is named after this type, so every error and debug entry below is logged
        /// under it.
        /// </summary>
        public FetchEntityStatisticHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchEntityStatisticHandler));
        }

        /// <summary>
        /// The employee list is resolved first because both shared loads and the callback-note and
        /// ticket queries filter with it. The contact moment and parked session lists are loaded
        /// once, whatever channels are requested, and reused by every channel block. The daily
        /// ReportSettings supply the per-channel norm in minutes passed to GetHandledWithinTime.
        /// </summary>
        public async System.Threading.Tasks.Task Handle(FetchEntityStatisticRequest request)
        {
            var response = new FetchEntityStatisticResponse();
            try
            {
                List<string> employeeIdList = GetEmployeeIdList(request);
                List<ContactMoment> contactMomentList = GetContactSessions(employeeIdList);
                List<Session> parkedSessions = GetParkedSessions(employeeIdList);
                var settings = new ReportSettings(Reports.Dtos.ReportType.Daily);
                // Condition is split on '|' and each check is an exact token match. For example,
                // "1|12" gives ["1","12"], so phone and chat are built and nothing else. A token
                // not checked below is ignored, and any DTO not requested stays unset in the
                // response.
                var conditionList = request.Condition.Split('|');
                //Phone
                if (conditionList.Contains("1"))
                {
                    response.PhoneStatisticDto = GetEntityStatistic(contactMomentList, parkedSessions, ContactTypeOption.Phone, settings.ContactsPerPhoneAverageTime);
                }
                // Email
                if (conditionList.Contains("2"))
                {
                    response.EmailDto = GetEntityStatistic(contactMomentList, parkedSessions, ContactTypeOption.Email, settings.ContactsPerEmailAverageHandlingTime);
                }
                // Letter
                if (conditionList.Contains("3"))
                {
                    response.LetterStatisticDto = GetEntityStatistic(contactMomentList, parkedSessions, ContactTypeOption.Letter, settings.ContactsPerLetterAverageHandlingTime);
                }
                // Counter
                if (conditionList.Contains("4"))
                {
                    response.CounterStatisticDto = GetEntityStatistic(contactMomentList, parkedSessions, ContactTypeOption.Counter, settings.ContactsPerCounterAverageHandlingTime);
                }
                // Chat
                if (conditionList.Contains("12"))
                {
                    // Chat passes a norm of 0, and GetHandledWithinTime then counts every chat
                    // contact as handled within norm.
                    response.ChatStatisticDto = GetEntityStatistic(contactMomentList, parkedSessions, ContactTypeOption.Chat, 0);
                }
                // Facebook
                if (conditionList.Contains("13"))
                {
                    response.FacebookDto = GetEntityStatistic(contactMomentList, parkedSessions, ContactTypeOption.Facebook, settings.ContactsPerFacebookAverageHandlingTime);
                }
                // Twitter 
                if (conditionList.Contains("14"))
                {
                    response.TwitterDto = GetEntityStatistic(contactMomentList, parkedSessions, ContactTypeOption.Twitter, settings.ContactsPerTwitterAverageHandlingTime);
                }
                //WhatsApp
                if (conditionList.Contains("15"))
                {
                    response.WhatsAppDto = GetEntityStatistic(contactMomentList, parkedSessions, ContactTypeOption.WhatsApp, settings.ContactsPerWhatsAppAverageHandlingTime);
                }
                // Callback Note
                if (conditionList.Contains("8"))
                {
                    // Callback notes receive the employee list too, because their created and
                    // opened counts come from separate Task queries.
                    response.CallbackNoteStatisticDto = GetCallbackNoteStatistic(contactMomentList, employeeIdList, settings.CallbackNoteAverageHandlingTime);
                }
                // Tickets
                if (conditionList.Contains("20"))
                {
                    // A norm of 0 makes HandledWithinNorm "100 %" whenever any ticket contact
                    // moment exists today.
                    response.TicketStatisticDto = GetTicketStatistic(contactMomentList, employeeIdList, 0);
                }
            }
            catch (Exception ex)
            {
                // A failure here is logged and swallowed. DTOs assigned before the failure stay in
                // the response, and the rest are left unset.
                _logger.Error(ex);
            }
            // Kept outside the try block so the requester always gets a reply, even a partly
            // filled one.
            await SendStatisticResponseMessage(request, response);
        }

        /// <summary>
        /// Builds one channel's statistic from the shared lists. Handled is the number of today's
        /// contact moments of this channel, Parked counts matching parked sessions, and the norm
        /// percentage and average come from the helpers below.
        /// </summary>
        private EntityStatisticDto GetEntityStatistic(List<ContactMoment> contactMomentList, List<Session> parkedSessions, ContactTypeOption contactType, int averageTime)
        {
            EntityStatisticDto statistic = null;
            // Returns null only when there are no contact moments today and no parked session of
            // this channel. If any contact moment exists, even of another channel, a DTO is
            // returned, possibly with zero counts and "-" strings.
            if ((contactMomentList != null && contactMomentList.Any()) || (parkedSessions.Any() && parkedSessions.Where(s => s.ContactType == contactType).Any()))
            {
                List<ContactMoment> handledList = contactMomentList.Where(c => c.ContactType == contactType).ToList();
                statistic = new EntityStatisticDto();
                // For phone, letter, counter and chat, Created equals Handled. For email and the
                // social channels, Created keeps the DTO's default.
                if (contactType != ContactTypeOption.Email && contactType != ContactTypeOption.Facebook && contactType != ContactTypeOption.Twitter && contactType != ContactTypeOption.WhatsApp)
                {
                    statistic.Created = handledList.Count;
                }
                statistic.Handled = handledList.Count;
                statistic.Parked = parkedSessions.Where(s => (s.ContactType == contactType)).Count();
                statistic.HandledWithinNorm = GetHandledWithinTime(handledList, contactType, averageTime);
                statistic.AverageHandlingTime = GetAverageHandlingTime(handledList, contactType);
            }
            return statistic;
        }

        /// <summary>
        /// Returns null when there are no contact moments today at all. Created and Opened come
        /// from Task queries, while Handled and the average use today's callback-note contact
        /// moments. Parked is fixed at 0.
        /// </summary>
        private EntityStatisticDto GetCallbackNoteStatistic(List<ContactMoment> contactMomentList, List<string> employeeIdList, int averageTime)
        {
            EntityStatisticDto statistic = null;
            if (contactMomentList != null && contactMomentList.Any())
            {
                List<ContactMoment> handledList = contactMomentList.Where(c => c.ContactType == ContactTypeOption.CallbackNote).ToList();
                statistic = new EntityStatisticDto();
                statistic.Created = GetCreatedCallBackNotes(employeeIdList);
                statistic.Opened = GetOpenedCallBackNotes(employeeIdList);
                statistic.Handled = handledList.Count;
                statistic.Parked = 0;
                statistic.HandledWithinNorm = GetHandledWithinTime(handledList, ContactTypeOption.CallbackNote, averageTime);
                // The average is based on EndDate minus StartDate of each moment, not on
                // SessionTime as for the other channels.
                statistic.AverageHandlingTime = GetAverageHandlingTimeBySrtartAndEndDate(handledList);
            }
            return statistic;
        }

        /// <summary>
        /// Returns null when there are no contact moments today. The ticket contact moments feed
        /// only HandledWithinNorm. Handled and the average come from the closed-ticket query, so
        /// Handled can differ from the number of ticket contact moments.
        /// </summary>
        private EntityStatisticDto GetTicketStatistic(List<ContactMoment> contactMomentList, List<string> employeeIdList, int averageTime)
        {
            EntityStatisticDto statistic = null;
            if (contactMomentList != null && contactMomentList.Any())
            {
                List<ContactMoment> handledList = contactMomentList.Where(c => c.ContactType == ContactTypeOption.Ticket).ToList();
                statistic = new EntityStatisticDto();
                statistic.Created = GetCreatedTickets(employeeIdList);
                statistic.Opened = GetOpenedTickets(employeeIdList);
                string averageHandlingTime;
                // GetHandledTickets returns the count and sets the formatted average through the
                // out parameter in one query.
                statistic.Handled = GetHandledTickets(employeeIdList, out averageHandlingTime);
                statistic.Parked = 0;
                statistic.HandledWithinNorm = GetHandledWithinTime(handledList, ContactTypeOption.Ticket, averageTime);
                statistic.AverageHandlingTime = averageHandlingTime;
            }
            return statistic;
        }

        /// <summary>
        /// Counts tasks matching the class and status values in the query, regardless of date. With
        /// a filter, a task counts only if some handler in its last history entry is in the
        /// employee list; without a filter, every task with history counts.
        /// </summary>
        private int GetOpenedCallBackNotes(List<string> employeeIdList)
        {
            int openedCount = 0;
            using (var persistenceManager = new PersistenceManager())
            {
                using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                {
                    // The fetch joins return one row per history entry and handler, so the same
                    // task can appear several times. Distinct collapses these repeats before
                    // counting.
                    IQuery query = cdrPersistenceManager.Session.CreateQuery("select t from Dorneno.Kcs.Tasks.Entities.Task t left join fetch t.TaskHistoryList history left join fetch history.TaskHandlerList handler where (t.class = 1 and t.CurrentStatus = 1)");
                    query.SetTimeout(-1);
                    List<Task> notes = query.List<Task>().Distinct().ToList();
                    // Notes without history are dropped, because Last() below needs at least one
                    // entry.
                    if (notes.Any())
                    {
                        notes = notes.Where(x => x.TaskHistoryList != null && x.TaskHistoryList.Any()).ToList();
                        if (employeeIdList != null && employeeIdList.Any())
                        {
                            openedCount = notes.Where(x => x.TaskHistoryList.Last().TaskHandlerList.Any(y => employeeIdList.Contains(y.HandlerId))).Count();
                        }
                        else
                        {
                            openedCount = notes.Count;
                        }
                    }
                }
            }
            return openedCount;
        }

        /// <summary>
        /// Counts tasks of class 1 created since midnight today. With a filter, only tasks whose
        /// CreatedById is in the employee list count.
        /// </summary>
        private int GetCreatedCallBackNotes(List<string> employeeIdList)
        {
            int createdCount = 0;
            using (var persistenceManager = new PersistenceManager())
            {
                using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                {
                    IQuery query = cdrPersistenceManager.Session.CreateQuery("select t from Dorneno.Kcs.Tasks.Entities.Task t where t.class = 1 and t.CreatedDate>=:CreatedDate");
                    query.SetTimeout(-1);
                    query.SetParameter("CreatedDate", DateTime.Today);
                    List<Task> notes = query.List<Task>().Distinct().ToList();
                    if (notes.Any())
                    {
                        if (employeeIdList != null && employeeIdList.Any())
                        {
                            createdCount = notes.Where(x => employeeIdList.Contains(x.CreatedById)).Count();                     
                        }
                        else
                        {
                            createdCount = notes.Count;
                        }
                    }
                }
            }
            return createdCount;
        }

        /// <summary>
        /// Counts tickets of any date whose State differs from the literal in the query. With a
        /// filter, a ticket counts if any entry in its HandlerList has a listed HandlerId.
        /// </summary>
        private int GetOpenedTickets(List<string> employeeIdList)
        {
            int openedCount = 0;
            using (var persistenceManager = new PersistenceManager())
            {
                using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                {
                    // The join over HandlerList can repeat a ticket once per handler row, which is
                    // why Distinct follows.
                    IQuery query = cdrPersistenceManager.Session.CreateQuery("SELECT t FROM Ticket t LEFT JOIN t.HandlerList th WHERE t.State != 'afgesloten'");
                    query.SetTimeout(-1);
                    List<Ticket> tickets = query.List<Ticket>().Distinct().ToList();
                    if (tickets != null && tickets.Count > 0)
                    {
                        if (employeeIdList != null && employeeIdList.Any())
                        {
                            openedCount = tickets.Where(x => x.HandlerList.Any(y => employeeIdList.Contains(y.HandlerId))).Count();
                        }
                        else
                        {
                            openedCount = tickets.Count;
                        }
                    }
                }
            }
            return openedCount;
        }

        /// <summary>
        /// Counts tickets whose State equals the literal in the query and whose LastChangedDate is
        /// today. It also sets their mean LastChangedDate minus CreatedDate, in minutes, as
        /// formatted text. For example, tickets taking 30 and 90 minutes give 120 / 2 = 60 minutes
        /// passed to GetDDHHMMFromMinutes.
        /// </summary>
        private int GetHandledTickets(List<string> employeeIdList, out string averageHandlingTime)
        {
            int handledCount = 0;
            // Stays "00:00:00" when no ticket matches, including after filtering.
            averageHandlingTime = "00:00:00";
            using (var persistenceManager = new PersistenceManager())
            {
                using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                {
                    IQuery query = cdrPersistenceManager.Session.CreateQuery("SELECT t FROM Ticket t LEFT JOIN t.HandlerList th WHERE t.State = 'afgesloten' and t.LastChangedDate >= :currentDate");
                    query.SetParameter("currentDate", DateTime.Today);
                    query.SetTimeout(-1);
                    List<Ticket> tickets = query.List<Ticket>().Distinct().ToList();
                    if (tickets!=null && tickets.Count > 0)
                    {
                        if (employeeIdList != null && employeeIdList.Any())
                        {
                            // The filter is applied before counting, so both the count and the
                            // average cover only tickets handled by listed employees.
                            tickets = tickets.Where(x => x.HandlerList.Any(y => employeeIdList.Contains(y.HandlerId))).ToList();
                        }                        
                        handledCount = tickets.Count;
                        if (tickets.Count > 0)
                        {
                            TimeSpan timespan = TimeSpan.Zero;
                            foreach (Ticket ticket in tickets)
                            {
                                timespan = timespan + (Convert.ToDateTime(ticket.LastChangedDate) - Convert.ToDateTime(ticket.CreatedDate));
                            }
                            averageHandlingTime = DateTimeFunctions.GetDDHHMMFromMinutes(timespan.TotalMinutes / tickets.Count);
                        }
                    }
                }
            }
            return handledCount;
        }

        /// <summary>
        /// Counts tickets created since midnight today. With a filter, this matches on CreatedBy,
        /// not on a CreatedById property as the task and contact queries do.
        /// </summary>
        private int GetCreatedTickets(List<string> employeeIdList)
        {
            int createdCount = 0;
            using (var persistenceManager = new PersistenceManager())
            {
                using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                {
                    IQuery query = cdrPersistenceManager.Session.CreateQuery("SELECT t FROM Ticket t LEFT JOIN t.HandlerList th WHERE t.CreatedDate>=:CreatedDate");
                    query.SetTimeout(-1);
                    query.SetParameter("CreatedDate", DateTime.Today);
                    List<Ticket> tickets = query.List<Ticket>().Distinct().ToList();
                    if (tickets != null && tickets.Count > 0)
                    {
                        if (employeeIdList != null && employeeIdList.Any())
                        {
                            createdCount = tickets.Where(x => employeeIdList.Contains(x.CreatedBy)).Count();
                        }
                        else
                        {
                            createdCount = tickets.Count;
                        }
                    }
                }
            }
            return createdCount;
        }

        /// <summary>
        /// Loads contact moments whose EndDate is at or after midnight today, so moments without an
        /// end date or ending earlier are excluded. With a filter, only moments whose CreatedById
        /// is in the employee list are kept.
        /// </summary>
        private List<ContactMoment> GetContactSessions(List<string> employeeIdList)
        {
            using (var persistenceManager = new PersistenceManager())
            {
                using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                {
                    string queryStr = "select c from Dorneno.Kcs.ContactHistory.Entities.ContactMoment c where c.EndDate >=:EndDate";
                    IQuery query = cdrPersistenceManager.Session.CreateQuery(queryStr);
                    query.SetParameter("EndDate", DateTime.Today);
                    query.SetTimeout(-1);
                    List<ContactMoment> contactMomentList = query.List<ContactMoment>().ToList();
                    if (employeeIdList != null && employeeIdList.Any())
                    {
                        contactMomentList = contactMomentList.Where(x => employeeIdList.Contains(x.CreatedById)).ToList();
                    }
                    return contactMomentList;
                }
            }
        }

        /// <summary>
        /// Loads sessions from the native store, not the CDR store used elsewhere. It keeps
        /// sessions that are parked, not locked by a user and created today, filtered by
        /// CurrentUserId when a filter list exists.
        /// </summary>
        private List<Session> GetParkedSessions(List<string> employeeIdList)
        {
            var parkedSessions = new List<Session>() ;
            using (var persistenceManager = new PersistenceManager())
            {
                using (IPersistenceManager nativePersistenceManager = persistenceManager.NativePersistenceManager())
                {
                    IQuery query = nativePersistenceManager.Session.CreateQuery("select s from Dorneno.Kcs.Sessions.Entities.Session s where s.CurrentStatus =:CurrentStatus and s.LockedByUser =:LockedStatus and s.CreatedOn >=:TodayDate");
                    query.SetTimeout(-1);
                    query.SetParameter("CurrentStatus", SessionStatus.Park);
                    query.SetParameter("LockedStatus", false);
                    query.SetParameter("TodayDate", DateTime.Today);
                    parkedSessions = query.List<Session>().ToList();
                    if (employeeIdList != null && employeeIdList.Any())
                    {
                        parkedSessions =parkedSessions.Where(x => employeeIdList.Contains(x.CurrentUserId)).ToList();
                    }
                }
            }
            return parkedSessions;
        }

        /// <summary>
        /// Averages the tick counts that GetSessionTicks derives from each SessionTime and
        /// truncates the result to a long. Phone, chat and counter are formatted as HHMMSS and all
        /// other channels as DDHHMM. The result is "-" for an empty list or any exception.
        /// </summary>
        private string GetAverageHandlingTime(List<ContactMoment> handledList, ContactTypeOption contactType)
        {
            string averageHandlingTime = "-";
            try
            {
                if (handledList != null && handledList.Any())
                {
                    long averageTicks = (long) handledList.Average(t => DateTimeFunctions.GetSessionTicks(t.SessionTime));
                    if (contactType == ContactTypeOption.Phone || contactType == ContactTypeOption.Chat || contactType == ContactTypeOption.Counter)
                    {
                        averageHandlingTime = DateTimeFunctions.GetHHMMSSFromTicks(averageTicks);
                    }
                    else
                    {
                        averageHandlingTime = DateTimeFunctions.GetDDHHMMFromTicks(averageTicks);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return averageHandlingTime;
        }

        /// <summary>
        /// Sums EndDate minus StartDate over all moments and divides the total minutes by the
        /// count. For example, 10 and 50 minutes give 30 minutes, which is formatted by
        /// GetDDHHMMFromMinutes. The result is "-" for an empty list or any exception.
        /// </summary>
        private string GetAverageHandlingTimeBySrtartAndEndDate(List<ContactMoment> handledList)
        {
            string averageHandlingTime = "-";
            try
            {
                if (handledList != null && handledList.Any())
                {
                    TimeSpan timespan = TimeSpan.Zero;
                    foreach (var list in handledList)
                    {
                        timespan = timespan + (Convert.ToDateTime(list.EndDate) - Convert.ToDateTime(list.StartDate));
                    }
                    double averageTicks = handledList.Average(t => DateTimeFunctions.GetSessionTicks(t.SessionTime));
                    averageHandlingTime = DateTimeFunctions.GetDDHHMMFromMinutes(timespan.TotalMinutes / handledList.Count);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return averageHandlingTime;
        }

        /// <summary>
        /// Returns the share of moments handled faster than the norm, in minutes, as a percentage
        /// string. For an empty list or any exception, it returns "-".
        /// </summary>
        private string GetHandledWithinTime(List<ContactMoment> handledList, ContactTypeOption contactType, double serviceAverageHandlingTime)
        {
            string averageHandlingTime = "-";
            try
            {
                if (handledList !=null && handledList.Any())
                {
                    float handledWithinTime = 0;
                    foreach (var list in handledList)
                    {
                        TimeSpan timespan;
                        // For e-mail and the social channels, the span is EndDate minus
                        // ReceivedDate when a received date exists, and otherwise EndDate minus
                        // StartDate. Other channels always use EndDate minus StartDate. A null
                        // EndDate or StartDate throws here, and the whole result then becomes "-".
                        if (contactType == ContactTypeOption.Email || contactType == ContactTypeOption.Facebook || contactType == ContactTypeOption.Twitter || contactType == ContactTypeOption.WhatsApp)
                        {
                            timespan = list.ReceivedDate == null ? list.EndDate.Value - list.StartDate.Value : list.EndDate.Value - list.ReceivedDate.Value;
                        }
                        else
                        {
                            timespan = list.EndDate.Value - list.StartDate.Value;
                        }
                        // The span is rounded to whole minutes and must be strictly below the
                        // norm. With a norm of 5, a span of 3.2 minutes rounds to 3 and counts,
                        // while 4.6 rounds to 5 and does not. A norm of 0 counts every moment.
                        if (serviceAverageHandlingTime == 0 || (serviceAverageHandlingTime > (Convert.ToInt64(timespan.TotalMinutes))))
                            handledWithinTime += 1;
                    }
                    if (handledWithinTime == 0)
                    {
                        // With no moment within norm, the result is this fixed string rather than
                        // the rounded "0 %".
                        averageHandlingTime = "00.00 %";
                    }
                    else
                    {
                        // One of three within norm gives 1 / 3 * 100 = 33.33, so "33.33 %"; all of
                        // them give "100 %".
                        averageHandlingTime = Math.Round(handledWithinTime / handledList.Count * 100, 2) + " %";
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return averageHandlingTime;
        }

        /// <summary>
        /// FilterBy "2" looks employees up by department, "3" by local group and "4" by role, all
        /// using FilterOption. A missing field or any other FilterBy leaves the list empty, and
        /// every query then skips employee filtering. A lookup that returns no IDs has the same
        /// effect.
        /// </summary>
        private List<string> GetEmployeeIdList(FetchEntityStatisticRequest message)
        {
            List<string> employeeIdList = new List<string>();
            if (message!=null && !String.IsNullOrEmpty(message.FilterBy) && !String.IsNullOrEmpty(message.FilterOption))
            {
                switch (message.FilterBy.ToLowerInvariant())
                {
                    case "2":
                        employeeIdList = AuthorizationManager.GetEmployeeIdListFromDepartment(message.FilterOption);
                        _logger.DebugFormat("Total {0} employee(s) fetched for department {1}", employeeIdList.Count, message.FilterOption);
                        break;
                    case "3":
                        employeeIdList = AuthorizationManager.GetUserIdListByLocalGroupId(message.FilterOption);
                        _logger.DebugFormat("Total {0} employee(s) fetched for local group {1}", employeeIdList.Count, message.FilterOption);
                        break;
                    case "4":
                        employeeIdList = AuthorizationManager.GetUserIdListByeRole(message.FilterOption);
                        _logger.DebugFormat("Total {0} employee(s) fetched for role {1}", employeeIdList.Count, message.FilterOption);
                        break;
                }
            }
            return employeeIdList;
        }

        /// <summary>
        /// MessageContext.Current is read for the correlation ID, so this must run inside the
        /// handling of an incoming message. Copying that ID into MessageId, along with the
        /// request's SessionId and UniqueId, lets the requester match the reply to its request.
        /// </summary>
        private async System.Threading.Tasks.Task SendStatisticResponseMessage(FetchEntityStatisticRequest message, FetchEntityStatisticResponse response)
        {
            response.Handler = GetType().FullName;
            response.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
            response.SessionId = message.SessionId;
            response.UniqueId = message.UniqueId;
            _logger.Debug("Sending response...");
            // The response goes to the SYSTEMCOMPONENT hub queue through the injected bus.
            await AldevikBus.Send(Bus, HubQueueName.SYSTEMCOMPONENT, response);
        }
    }
}
