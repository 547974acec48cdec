/*
 * Builds per-mailbox email statistics for a statistic request and sends the list back to the email
 * hub queue. Handle moves the work to a pool thread. There, FetchStatisticList loads the
 * configured mailboxes, resolves an optional employee filter, and loads parked sessions and
 * today's handled contact moments from the database once. Then, for each mailbox named in the
 * request's condition (or every mailbox if none is given), it reads the inbox ids over EWS and
 * derives counts, rates and durations from the rows for that mailbox. Three of the four
 * text-valued helpers catch their own errors and fall back to a placeholder. When the list cannot
 * be built, the response still goes out, with a null list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rebus.Handlers;
using log4net;
using Microsoft.Exchange.WebServices.Data;
using Rebus.Bus;
using Rebus.Pipeline;
using System.Threading;
using Rebus.Retry.Simple;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.Email.EWS;
using Dorneno.Kcs.Sessions.Dtos;
using Dorneno.Kcs.Sessions.Entities;
using Dorneno.Kcs.ContactHistory.Entities;
using Dorneno.Kcs.Reports.DataSource;
using Dorneno.Kcs.Reports.Dtos;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Interfaces.Repository;
using NHibernate;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using Task = System.Threading.Tasks.Task;

namespace Dorneno.Kcs.Email.EWS
{
    /// <summary>
    /// To handle fetch statistic class
    /// </summary>
    [SchemaAttribute(ClassType.class_)]
    public class FetchStatisticHandler : IHandleMessages<FetchStatisticRequest>
    {
        #region GLOBAL VARIABLES
        private ILog _logger;
        private readonly IBus _bus;
        #endregion

        #region PROPERTIES
        /// <summary>
        /// Bus instance
        /// </summary>
        public IBus Bus { get { return _bus; } }
        #endregion

        #region CONSTRUCTORS
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="bus">Bus instance</param>        
        public FetchStatisticHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchStatisticHandler));
        }
        #endregion

        #region UTILS METHODS
        /// <summary>
        /// Starts handling the statistic request on a separate thread.
        /// </summary>
        /// <param name="request">The statistic request</param>
        /// <returns>The task of handling the request</returns>
        public async Task Handle(FetchStatisticRequest request)
        {
            // The count runs on a pool thread within the message's context, which its answer is
            // sent from. HandleFetchStatistic catches its errors, so only a failed send of the null answer reaches Rebus retries.
            await Task.Run(() => HandleFetchStatistic(request));
        }

        #endregion

        #region PRIVATE API
        /// <summary>
        /// Method to handle fetch statistic method
        /// </summary>
        /// <param name="message"></param>
        private void HandleFetchStatistic(object message)
        {
            FetchStatisticRequest request = (message as FetchStatisticRequest);
            try
            {
                List<EmailStatisticDto> statisticList = FetchStatisticList(request);
                // GetResult blocks this pool thread until the send completes and rethrows a send
                // failure directly, not wrapped in an AggregateException, so it lands in the catch
                // below.
                SendStatisticResponseMessage(statisticList, request).GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // The requester gets a null list rather than no reply. If this second send throws
                // too, the exception leaves HandleFetchStatistic and fails the awaited Task.Run in
                // Handle.
                SendStatisticResponseMessage(null, request).GetAwaiter().GetResult();
            }
        }

        /// <summary>
        /// Method to fecth statistic list
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        private List<EmailStatisticDto> FetchStatisticList(FetchStatisticRequest message)
        {
            #region CALCULATING STATISTICS
            // Stays empty, not null, when there are no mailbox accounts or none matches the
            // condition, so the requester then receives an empty list.
            List<EmailStatisticDto> statisticList = new List<EmailStatisticDto>();
            Helper helper = new Helper();
            // A null or empty result here skips all database and EWS work.
            List<MailboxAccount> allMailboxAccounts = helper.GetMailboxesAlongWithFolderNames(HandlerSettings.ConfigureMultipleEmailAccount);
            if (allMailboxAccounts != null && allMailboxAccounts.Any())
            {
                // Sorting by Name fixes the order of the entries in the returned list.
                allMailboxAccounts = allMailboxAccounts.OrderBy(m => m.Name).ToList();

                //Getting Employee Id List For Filter By
                List<string> employeeIdList = GetEmployeeIdList(message);


                //Query parked sessions from DB
                List<Session> parkedList = GetParkedSessions(employeeIdList);

                //Session handled since midnight
                List<ContactMoment> handledList = GetHandledSessions(employeeIdList);


                //condition has mailbox email addresses
                string condition = string.IsNullOrEmpty(message.Condition) ? string.Empty : message.Condition.ToLowerInvariant();

                // Daily report settings are read once, before the loop. They supply the threshold
                // that handling times, in whole minutes, are compared against for
                // HandledWithinTime.
                ReportSettings reportSettingRepo = new ReportSettings(ReportType.Daily);
                //For Filter, if provided
                foreach (var mailbox in allMailboxAccounts)
                {
                    // Both sides are lowercased, and the address must appear as a whole token. The
                    // lookarounds reject a neighbouring letter, digit, underscore, dot, @, + or -.
                    // So an address that appears in the condition only as the tail of a longer
                    // address is not matched, because the character before it is a word character
                    // or a dot. An empty condition selects every mailbox.
                    if (string.IsNullOrEmpty(condition) || Regex.IsMatch(condition, @"(?<![\w.@+-])" + Regex.Escape(mailbox.EmailAddress.ToLowerInvariant()) + @"(?![\w.@+-])"))
                    {
                        using (EWSClient ewsClient = new EWSClient(mailbox.EmailAddress))
                        {
                            // Ids of all items in this mailbox's inbox folder, as read over EWS;
                            // only their count is used below.
                            List<string> allOpenedEmailList = ewsClient.GetEmailIdList(mailbox.EmailAddress, mailbox.InboxFolder);
                            // Parked sessions and handled moments were loaded once for all
                            // mailboxes. Each mailbox keeps the rows whose ContactTypeSource
                            // equals its address, ignoring case.
                            List<Session> emailParkedList = parkedList.Where(p => string.Compare(p.ContactTypeSource, mailbox.EmailAddress, StringComparison.OrdinalIgnoreCase) == 0).ToList();
                            List<ContactMoment> emailHandledList = handledList.Where(h => string.Compare(h.ContactTypeSource, mailbox.EmailAddress, StringComparison.OrdinalIgnoreCase) == 0).ToList();

                            EmailStatisticDto emailStatisticDto = new EmailStatisticDto();
                            emailStatisticDto.Mailbox = mailbox.Name;
                            emailStatisticDto.Parked = emailParkedList.Count;
                            emailStatisticDto.LongestInParked = GetLongestInParked(emailParkedList);
                            // Inbox items minus this mailbox's parked sessions: 10 inbox ids and 3
                            // parked sessions give 7.
                            emailStatisticDto.Opened = allOpenedEmailList.Count - emailStatisticDto.Parked;
                            emailStatisticDto.Handled = emailHandledList.Count;
                            emailStatisticDto.AverageHandled = GetAverageHandled(emailHandledList);
                            emailStatisticDto.HandledWithinTime = GetHandledWithinTime(emailHandledList, reportSettingRepo.ContactsPerEmailAverageHandlingTime);
                            emailStatisticDto.AverageHandlingTime = GetAverageHandlingTime(emailHandledList);
                            statisticList.Add(emailStatisticDto);
                        }
                    }
                }
            }

            #endregion

            return statisticList;
        }

        /// <summary>
        /// Method to get average handled
        /// </summary>
        /// <param name="handledList"></param>
        /// <returns></returns>
        private string GetAverageHandled(List<ContactMoment> handledList)
        {
            // Stays "0" when nothing was handled or the calculation throws.
            string averageHandled = "0";
            try
            {
                if (handledList != null && handledList.Any())
                {

                    // This is a rate per hour since the earliest StartDate among the handled
                    // moments, and spans under an hour count as one hour. So 6 moments with the
                    // earliest started 3 hours ago give "2", and 6 with the earliest started 30
                    // minutes ago give "6". A moment without StartDate makes .Value throw, which
                    // leaves "0".
                    var timeSpan = DateTime.Now - handledList.Min(h => h.StartDate.Value);
                    double noOfHours = timeSpan.TotalHours >= 1 ? timeSpan.TotalHours : 1;
                    averageHandled = Math.Round(handledList.Count / noOfHours, 1).ToString();
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return averageHandled;
        }


        /// <summary>
        /// Method to get employee id list depending on FilterBy and FilterOption
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        private List<string> GetEmployeeIdList(FetchStatisticRequest message)
        {
            List<string> employeeIdList = null;
            // A filter is applied only when both FilterBy and FilterOption are set. The codes are
            // 2 department, 3 local group, 4 role; any other code leaves the list null, which
            // means unfiltered; a filter that matched nobody gives an empty list and no one.
            if (message != null && !string.IsNullOrEmpty(message.FilterBy) && !string.IsNullOrEmpty(message.FilterOption))
            {
                switch (message.FilterBy.ToLowerInvariant())
                {
                    //Department Filter
                    case "2":
                        employeeIdList = Dorneno.Kcs.Users.Authorization.AuthorizationManager.GetEmployeeIdListFromDepartment(message.FilterOption);
                        // Count is read straight from the returned list, so a null result from the
                        // lookup would throw here and end the whole request in the null-list
                        // response.
                        _logger.DebugFormat("Total {0} employee(s) fetched for department {1}", employeeIdList.Count, message.FilterOption);
                        break;
                    //Team Filter
                    case "3":
                        employeeIdList = Dorneno.Kcs.Users.Authorization.AuthorizationManager.GetUserIdListByLocalGroupId(message.FilterOption);
                        _logger.DebugFormat("Total {0} employee(s) fetched for local group {1}", employeeIdList.Count, message.FilterOption);
                        break;
                    //Roles Filter
                    case "4":
                        employeeIdList = Dorneno.Kcs.Users.Authorization.AuthorizationManager.GetUserIdListByeRole(message.FilterOption);
                        _logger.DebugFormat("Total {0} employee(s) fetched for role {1}", employeeIdList.Count, message.FilterOption);
                        break;
                }
            }

            return employeeIdList;
        }

        /// <summary>
        /// Method to get average handling time
        /// </summary>
        /// <param name="handledList"></param>
        /// <returns></returns>
        private string GetAverageHandlingTime(List<ContactMoment> handledList)
        {
            // Stays "-" when nothing was handled or a duration cannot be computed.
            string averageHandlingTime = "-";
            try
            {
                if (handledList != null && handledList.Any())
                {
                    var avgHandledTime = 0d;
                    foreach (var contactMoment in handledList)
                    {
                        // With a ReceivedDate, the duration is the wait from receipt until
                        // handling started; otherwise it is the time from start to end. A missing
                        // date makes the nullable difference null, so .Value throws and is caught
                        // below.
                        var timeSpan = (contactMoment.ReceivedDate.HasValue ? contactMoment.StartDate - contactMoment.ReceivedDate : (contactMoment.EndDate - contactMoment.StartDate));
                        // Each duration is rounded to whole minutes before it is summed, so 10.4
                        // and 20.6 minutes add up as 10 + 21 = 31.
                        avgHandledTime += Convert.ToInt64(timeSpan.Value.TotalMinutes);
                    }
                    // The mean may be fractional, for example 31 / 2 = 15.5 minutes, and is passed
                    // as such to GetDDHHMMFromMinutes.
                    averageHandlingTime = DateTimeFunctions.GetDDHHMMFromMinutes(avgHandledTime / handledList.Count);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return averageHandlingTime;
        }

        /// <summary>
        /// Method to get HandledWithinTime
        /// </summary>
        /// <param name="handledList"></param>
        /// <param name="serviceAverageHandlingTime"></param>
        /// <returns></returns>
        private string GetHandledWithinTime(List<ContactMoment> handledList, double serviceAverageHandlingTime)
        {
            string handledWithinTime = "-";
            try
            {
                if (handledList != null && handledList.Any())
                {
                    // Counts the moments under the threshold. It is a float, so the division below
                    // is not integer division.
                    var upperLimitHandledTime = 0f;
                    foreach (var contactMoment in handledList)
                    {
                        var timeSpan = (contactMoment.ReceivedDate.HasValue ? contactMoment.StartDate - contactMoment.ReceivedDate : (contactMoment.EndDate - contactMoment.StartDate));
                        // The test is strictly below the threshold: with a threshold of 15, a
                        // duration that rounds to 15 minutes does not count.
                        if (serviceAverageHandlingTime > Convert.ToInt64(timeSpan.Value.TotalMinutes))
                        {
                            upperLimitHandledTime++;
                        }
                    }
                    if (upperLimitHandledTime == 0)
                    {
                        // Zero matches give this fixed text rather than the "0 %" the formula
                        // below would produce.
                        handledWithinTime = "00.00 %";
                    }
                    else
                    {
                        // 3 of 4 within time gives 0.75 * 100, shown as "75 %"; 1 of 3 gives
                        // "33.33 %".
                        handledWithinTime = Math.Round((upperLimitHandledTime / handledList.Count) * 100, 2).ToString() + " %";
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return handledWithinTime;
        }

        /// <summary>
        /// Method to get longest in parked
        /// </summary>
        /// <param name="parkedList"></param>
        /// <returns></returns>
        private string GetLongestInParked(List<Session> parkedList)
        {
            // Stays "-" when the mailbox has no parked sessions, and there is no catch here.
            string longestInParked = "-";
            if (parkedList != null && parkedList.Any())
            {
                // This picks the earliest created parked session, so the time shown is the
                // longest time in parked.
                var earliestParkedSession = parkedList.OrderBy(p => p.CreatedOn).ToList()[0];
                // CreatedOn is nullable, so the difference is nullable too. The parked-sessions
                // query loads only rows with CreatedOn set, so .Value holds a value for them.
                var longestInParkedPeriod = DateTime.Now - earliestParkedSession.CreatedOn;
                longestInParked = DateTimeFunctions.GetDDHHMMFromMinutes(longestInParkedPeriod.Value.TotalMinutes);
            }
            return longestInParked;
        }

        /// <summary>
        /// To get parked sessions
        /// </summary>
        /// <returns></returns>
        private List<Session> GetParkedSessions(List<string> employeeIdList)
        {
            List<Session> parkedSessions = new List<Session>();
            using (PersistenceManager pm = new PersistenceManager())
            {
                using (IPersistenceManager persistenceManager = pm.NativePersistenceManager())
                {
                    // Loads email sessions that are not closed, not locked by a user and have a
                    // creation time, using the native persistence manager.
                    IQuery query = persistenceManager.Session.CreateQuery(@"select s from Dorneno.Kcs.Sessions.Entities.Session s where s.CurrentStatus !=:CurrentStatus and s.LockedByUser =:LockedStatus and s.ContactType =:ContactType and s.CreatedOn Is Not Null");
                    query.SetTimeout(-1);
                    query.SetParameter<SessionStatus>("CurrentStatus", SessionStatus.Closed);
                    query.SetParameter<bool>("LockedStatus", false);
                    query.SetParameter<ContactTypeOption>("ContactType", ContactTypeOption.Email);

                    parkedSessions = query.List<Session>().ToList();

                    // The employee filter is applied in memory after all matching rows are loaded.
                    // A null list keeps every row, while an empty list removes them all.
                    if (employeeIdList != null)
                    {
                        parkedSessions = parkedSessions.Where(x => employeeIdList.Contains(x.CurrentUserId)).ToList();
                    }
                }
            }
            return parkedSessions;
        }

        /// <summary>
        /// Method to get handled sessions
        /// </summary>
        /// <returns></returns>
        private List<ContactMoment> GetHandledSessions(List<string> employeeIdList)
        {
            List<ContactMoment> handledContactMoment = new List<ContactMoment>();
            using (PersistenceManager pm = new PersistenceManager())
            {
                using (IPersistenceManager persistenceManager = pm.CdrPersistenceManager())
                {
                    // Loads email contact moments whose EndDate is at or after today's local
                    // midnight, that is, those that ended today, from the store opened by
                    // CdrPersistenceManager.
                    IQuery query = persistenceManager.Session.CreateQuery(@"select cm from Dorneno.Kcs.ContactHistory.Entities.ContactMoment cm WHERE cm.EndDate >= :EndDate AND cm.ContactType= :ContactType");
                    query.SetParameter<DateTime>("EndDate", DateTime.Today);
                    query.SetParameter<ContactTypeOption>("ContactType", ContactTypeOption.Email);
                    query.SetTimeout(-1);
                    var contactMoment = query.List<ContactMoment>();

                    if (employeeIdList != null)
                    {
                        // Handled moments are filtered by CreatedById, whereas parked sessions are
                        // filtered by CurrentUserId.
                        contactMoment = contactMoment.Where(x => employeeIdList.Contains(x.CreatedById)).ToList();
                    }

                    handledContactMoment = contactMoment.ToList();
                }
            }

            return handledContactMoment;
        }

        /// <summary>
        /// This method sends a response for statistic request.
        /// </summary>
        /// <param name="statisticList"></param>
        /// <param name="message"></param>
        private async Task SendStatisticResponseMessage(List<EmailStatisticDto> statisticList, FetchStatisticRequest message)
        {
            FetchStatisticResponse response = new FetchStatisticResponse();

            response.Handler = this.GetType().FullName;
            // The incoming message's correlation id becomes MessageId and ties the reply to its
            // request. After a failure, statisticList arrives here as null and is sent as is.
            response.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
            response.SessionId = message.SessionId;
            response.StatisticList = statisticList;
            response.UniqueId = message.UniqueId;

            _logger.Debug("Sending response...");
            await AldevikBus.Send(Bus, HubQueueName.EMAIL, response);
        }
        #endregion

    }
}
