/*
 * Counts the open sessions a user can see and replies with that count. The reply holds a list with
 * at most one SESSION entry, counting sessions that are not HANDLED and not locked by a user. The
 * requester's rights decide the scope: all such sessions, those of the requester's department, or
 * only the requester's own. A setting switches between counting in the database and fetching rows
 * to keep only sessions whose assigned user's location matches one of the requester's mailboxes.
 * The reply goes to the TASK hub queue tagged with the incoming correlation id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Sessions.Dtos;
using Dorneno.Kcs.Sessions.Entities;
using Dorneno.Kcs.Sessions.Messages;
using log4net;
using NHibernate;
using NHibernate.Util;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using Task = System.Threading.Tasks.Task;

namespace Dorneno.Kcs.Sessions.Native
{
    using Dorneno.Kcs.Employees.Dtos;

    public class PendingSessionsHandler : IHandleMessages<FetchPendingSessionCountRequest>
    {
        private IBus _bus;
        private readonly ILog _logger;
        public PendingSessionsHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(PendingSessionsHandler));
        }

        public async Task Handle(FetchPendingSessionCountRequest message)
        {
            _logger.Debug("Received: PendingSessionsHandler > FetchPendingItemCountRequest message");
            // The count is computed outside Task.Run and outside any try, so a database or
            // rights-lookup error fails the message before any reply is sent.
            var pendingTaskDtoList = GetPendingSessionsCount(message);
            // The send is awaited inside Task.Run; there is no catch, so a send error fails the
            // message.
            await Task.Run(async () =>
            {
                await SendpendingTaskDtoListResponse(pendingTaskDtoList);
            });
        }

        private async Task SendpendingTaskDtoListResponse(List<PendingItemsCountDto> pendingItemsCountDtoList)
        {
            // When the requester may see no sessions, the empty list is sent as it is.
            var responseMessage = new FetchPendingSessionCountResponse()
           {
               Handler = GetType().FullName,
               MessageId = MessageContext.Current.Headers["rbs2-corr-id"].ToString(),
               PendingItemsCountDtoList = pendingItemsCountDtoList
           };
            await AldevikBus.Send(_bus, HubQueueName.TASK, responseMessage);
        }

        /// <summary>
        /// Always returns a new list, never null; it is empty when no query applies to the
        /// requester.
        /// </summary>
        internal List<PendingItemsCountDto> GetPendingSessionsCount(Message requestMessage)
        {
            List<PendingItemsCountDto> list = new List<PendingItemsCountDto>();
            IQuery query = null;
            using (PersistenceManager _persistenceManager = new PersistenceManager())
            {
                using (var persManager = _persistenceManager.NativePersistenceManager())
                {
                    // Count mode: the database counts with count(*), so a single number comes
                    // back.
                    if (!HandlerSettings.isLocationBasedSessions)
                    {
                        // Without the USER_GROUPS right no query is built and the list stays
                        // empty. The same happens when there is no team right and UserId is empty.
                        if (Global.HasRight(requestMessage, OperationType.USER_GROUPS))
                        {
                            // Mailbox Manager
                            if (Global.HasRight(requestMessage,
                                OperationType.VIEW_TEAM_ITEMS))
                            {
                                // Team view: every open, unlocked session counts, whoever it is
                                // assigned to.
                                query = persManager.Session.CreateQuery(
                                    "select count(*) from Dorneno.Kcs.Sessions.Entities.Session s where s.CurrentStatus !=:CurrentStatus and s.LockedByUser =:LockedStatus");
                                query.SetTimeout(-1);
                                query.SetParameter<SessionStatus>("CurrentStatus", SessionStatus.HANDLED);
                                query.SetParameter<bool>("LockedStatus", false);
                            }
                            // Mailbox Worker
                            else if (!string.IsNullOrEmpty(requestMessage.UserId))
                            {
                                if (Global.HasRight(requestMessage, OperationType.VIEW_HISTORY_WORKITEMS))
                                {
                                    // Department view: sessions assigned to any employee id
                                    // returned for the requester's department are counted, passed
                                    // as an IN parameter list.
                                    var employeeIdList = Global.GetEmployeeIdsOfMyDepartment(requestMessage);
                                    query = persManager.Session.CreateQuery(
                                        "select count(*) from Dorneno.Kcs.Sessions.Entities.Session s where s.CurrentStatus !=:CurrentStatus and s.CurrentUserId IN (:CurrentUserIdList) and s.LockedByUser =:LockedStatus");
                                    query.SetTimeout(-1);
                                    query.SetParameter<SessionStatus>("CurrentStatus", SessionStatus.HANDLED);
                                    query.SetParameterList("CurrentUserIdList", employeeIdList);
                                    query.SetParameter<bool>("LockedStatus", false);
                                }
                                else
                                {
                                    // Own view: only sessions assigned to the requester's UserId
                                    // are counted.
                                    query = persManager.Session.CreateQuery(
                                                            "select count(*) from Dorneno.Kcs.Sessions.Entities.Session s where s.CurrentStatus !=:CurrentStatus and s.CurrentUserId =:CurrentUserId and s.LockedByUser =:LockedStatus");
                                    query.SetTimeout(-1);
                                    query.SetParameter<SessionStatus>("CurrentStatus", SessionStatus.HANDLED);
                                    query.SetParameter<string>("CurrentUserId", requestMessage.UserId);
                                    query.SetParameter<bool>("LockedStatus", false);
                                }
                            }
                        }

                        if (query != null)
                        {
                            // count(*) comes back boxed; Convert.ToInt32 turns it into the Count
                            // value.
                            var currentCount = Convert.ToInt32(query.UniqueResult());
                            list.Add(new PendingItemsCountDto()
                            {
                                ItemType = PendingItemType.SESSION,
                                Count = currentCount,
                                UserID = requestMessage.UserId
                            });
                        }
                    }
                    else
                    {
                        // Location mode uses the same right checks and filters but fetches one row
                        // per session, so each row can be tested against the requester's
                        // mailboxes.
                        if (Global.HasRight(requestMessage, OperationType.USER_GROUPS))
                        {
                            // Mailbox Manager
                            if (Global.HasRight(requestMessage,
                                OperationType.VIEW_TEAM_ITEMS))
                            {
                                query = persManager.Session.CreateQuery(
                                    "select s.CurrentUserId, s.CurrentStatus, s.LockedByUser from Dorneno.Kcs.Sessions.Entities.Session s where s.CurrentStatus !=:CurrentStatus and s.LockedByUser =:LockedStatus");
                                query.SetTimeout(-1);
                                query.SetParameter<SessionStatus>("CurrentStatus", SessionStatus.HANDLED);
                                query.SetParameter<bool>("LockedStatus", false);
                            }
                            // Mailbox Worker
                            else if (!string.IsNullOrEmpty(requestMessage.UserId))
                            {
                                if (Global.HasRight(requestMessage, OperationType.VIEW_HISTORY_WORKITEMS))
                                {
                                    var employeeIdList = Global.GetEmployeeIdsOfMyDepartment(requestMessage);
                                    // Same filter as the count-mode department query, but it
                                    // returns rows, ordered by start time.
                                    query = persManager.Session.CreateQuery(
                                        "select s.CurrentUserId, s.CurrentStatus, s.LockedByUser from Dorneno.Kcs.Sessions.Entities.Session s where s.CurrentStatus !=:CurrentStatus and s.CurrentUserId IN (:CurrentUserIdList) and s.LockedByUser =:LockedStatus order by s.SessionStartDateTime desc");
                                    query.SetTimeout(-1);
                                    query.SetParameter<SessionStatus>("CurrentStatus", SessionStatus.HANDLED);
                                    query.SetParameterList("CurrentUserIdList", employeeIdList);
                                    query.SetParameter<bool>("LockedStatus", false);
                                }
                                else
                                {
                                    query = persManager.Session.CreateQuery(
                                                            "select s.CurrentUserId, s.CurrentStatus, s.LockedByUser from Dorneno.Kcs.Sessions.Entities.Session s where s.CurrentStatus !=:CurrentStatus and s.CurrentUserId =:CurrentUserId and s.LockedByUser =:LockedStatus");
                                    query.SetTimeout(-1);
                                    query.SetParameter<SessionStatus>("CurrentStatus", SessionStatus.HANDLED);
                                    query.SetParameter<string>("CurrentUserId", requestMessage.UserId);
                                    query.SetParameter<bool>("LockedStatus", false);
                                }
                            }
                        }

                        // currentCount starts at 0, so an empty result still produces an entry
                        // with Count 0.
                        if (query != null)
                        {
                            int currentCount = 0;
                            // Each row is an object array of CurrentUserId, CurrentStatus and
                            // LockedByUser; only the first element is used below.
                            var sessionObj = query.List<object>();
                            if (sessionObj != null && sessionObj.Count > 0)
                            {
                                var mailBoxIdList = new List<string> { };
                                var employeeObjectList = new List<EmployeeDto>();
                                // The setting is read again here. If it has turned false since the
                                // branch was chosen, the mailbox list stays empty, every row is
                                // skipped and the count is 0.
                                if (HandlerSettings.isLocationBasedSessions)
                                {
                                    mailBoxIdList = Global.GetMailboxesForUser(requestMessage.UserId);
                                    employeeObjectList = Global.GetAllEmployees();
                                }
                                foreach (object[] sessionList in sessionObj)
                                {
                                    // Example: a session whose assigned employee has location "B"
                                    // counts when one of the requester's mailbox ids is "B-2",
                                    // because the test is a substring match. An empty location, a
                                    // null mailbox list or an empty one leaves the session
                                    // uncounted.
                                    var location = Global.GetLocation(sessionList[0].ToString(), employeeObjectList);
                                    if (mailBoxIdList != null && mailBoxIdList.Any() && !string.IsNullOrEmpty(location) && mailBoxIdList.Exists(l => l.Contains(location)))
                                    {
                                        currentCount++;
                                    }

                                }
                            }
                            // An entry is added whenever a query ran, even with Count 0, as in
                            // count mode.
                            list.Add(new PendingItemsCountDto()
                            {
                                ItemType = PendingItemType.SESSION,
                                Count = currentCount,
                                UserID = requestMessage.UserId
                            });
                        }
                    }

                }
            }

            return list;
        }
    }
}
