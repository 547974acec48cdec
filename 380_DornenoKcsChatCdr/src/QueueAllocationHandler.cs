/*
 * Runs a self-rescheduling allocation pass over the chat waiting queue kept in the cache store.
 * Each pass loads every queue entry oldest first and deletes, with a notice to the user, those
 * waiting past MaximumWaitingTimeInQueue. Each Idle entry then gets a failure notice and is
 * deleted when no chat employee exists, counts a failed attempt when none is free, or is marked
 * Assigned and offered to a free employee through an IncomingChatRequest. Assigned entries held
 * past MaximumAssignedTime return to Idle, and a deferred QueueAllocationRequest to the local
 * queue starts the next pass.
 */
using Dorneno.Kcs.Chat.Dtos;
using Dorneno.Kcs.Chat.Entities;
using Dorneno.Kcs.Chat.Messages;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.Employees.Entities;
using Dorneno.Kcs.Phone.Entities;
using log4net;
using NHibernate;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Chat.Cdr
{
    public class QueueAllocationHandler : IHandleMessages<QueueAllocationRequest>
    {
        #region Private Variables

        private readonly IBus _bus;
        private log4net.ILog _logger;

        #endregion

        #region Public Variables

        public IBus Bus { get { return _bus; } }

        #endregion

        #region Constructor

        public QueueAllocationHandler(IBus bus)
        {
            _bus = bus;
            _logger = log4net.LogManager.GetLogger(typeof(QueueAllocationHandler));
        }

        #endregion

        #region Public Methods

        public async Task Handle(QueueAllocationRequest requestMessage)
        {
            // Two separate try blocks: a failure anywhere in the allocation pass is logged and the
            // pass stops where it was, but the rescheduling below still runs, so one bad pass does
            // not end the loop.
            try
            {
                using (PersistenceManager persistenceManager = new PersistenceManager())
                {
                    // One cache session serves the whole pass: every query, save and delete below
                    // goes through this manager, and both managers are disposed when the pass
                    // ends.
                    using (IPersistenceManager cachePersistenceManager = persistenceManager.CachePersistenceManager())
                    {
                        // Get all messages that are waiting in queue
                        List<ChatMessageQueue> chatMessageQueueList = GetAllChatQueues(cachePersistenceManager);

                        // Remove long waited queue records
                        RemoveLongWaitedQueue(cachePersistenceManager, ref chatMessageQueueList);

                        // Entries removed by RemoveLongWaitedQueue are already out of this list,
                        // so they are not offered to an employee. With an empty queue the timeout
                        // reset below is skipped too; only the rescheduling runs.
                        if (chatMessageQueueList != null && chatMessageQueueList.Any())
                        {
                            // Find out all employees who is handling chat channel
                            List<EmployeeStatus> allEmployeesOfChatChannel = GetAllEmployeesOfChatChannel(cachePersistenceManager);

                            // Finding queued messages
                            var queuedCustomerChatList = chatMessageQueueList.FindAll(c => c.QueueStatus == QueueStatus.Idle);

                            // The employee list is loaded once per pass and not refreshed inside
                            // the loop, so CurrentStatus reflects the moment of that query even
                            // after employees are picked.
                            if (queuedCustomerChatList != null && queuedCustomerChatList.Any())
                            {
                                // FindAll returned a separate list, so deleting entries from the
                                // store inside this loop does not disturb the enumeration.
                                foreach (var chatMessageQueue in queuedCustomerChatList)
                                {
                                    // The deleted entry stays in chatMessageQueueList, but being
                                    // Idle it is ignored by the Assigned timeout step below.
                                    if (allEmployeesOfChatChannel == null || allEmployeesOfChatChannel.Count == 0)
                                    {
                                        _logger.Debug("SendOfflineMessage: Not found any employee who is handling chat channel");
                                        await SendNotificationMessage(chatMessageQueue, HandlerSettings.FailureMessage, ChatMessageType.Failure);
                                        cachePersistenceManager.Delete(chatMessageQueue);
                                    }
                                    else
                                    {
                                        // Total free employees who are handling chat channel
                                        var freeEmployeeList = allEmployeesOfChatChannel.FindAll(e => e.CurrentStatus == FreeBusyStatus.Free).OrderByDescending(e => e.StatusChangeTime);

                                        // Just a single thread operations is required for allocation
                                        List<EmployeeStatus> analysingEmployeeList = freeEmployeeList.ToList();

                                        // freeEmployeeList is ordered by StatusChangeTime
                                        // descending, so the employee whose status changed most
                                        // recently comes first. analysingEmployeeList is rebuilt
                                        // for every queued chat from the same snapshot, so the
                                        // removals below do not carry over: within one pass the
                                        // same free employee can be picked for several chats.
                                        // ToList does not yield null, so only the count matters.
                                        if (analysingEmployeeList == null || analysingEmployeeList.Count == 0)
                                        {
                                            // Notices depend on the exact count. With the default
                                            // maximum of 5: count 0 sends the busy notice, 1 to 4
                                            // send nothing, 5 sends the maximum-attempts notice,
                                            // and 6 onward send nothing. The count rises on every
                                            // pass and the entry stays Idle until the waiting-time
                                            // check deletes it.
                                            if (chatMessageQueue.FailedAttemptCount == HandlerSettings.MaximumAttemptCount)
                                            {
                                                _logger.Debug("SendMaximumAttempts: Maximum attempt message");
                                                await SendNotificationMessage(chatMessageQueue, HandlerSettings.MaximumAttemptMessage, ChatMessageType.MaximumAttempts);
                                            }
                                            else if (chatMessageQueue.FailedAttemptCount == 0)
                                            {
                                                _logger.Debug("SendBusyMessage: Found employees who are busy on chat channel");
                                                await SendNotificationMessage(chatMessageQueue, HandlerSettings.ChatBusyMessage, ChatMessageType.Busy);
                                            }
                                            chatMessageQueue.FailedAttemptCount++;
                                            // Save chat queue
                                            cachePersistenceManager.Save(chatMessageQueue);
                                        }
                                        else
                                        {
                                            // Prepare to allocate chat message to the first available employee
                                            chatMessageQueue.QueueStatus = QueueStatus.Assigned;
                                            // AssignedDateTime uses local time, matching the
                                            // DateTime.Now comparison in the timeout step. The
                                            // entry is saved before the request is sent; if
                                            // sending throws, the pass ends with the entry already
                                            // Assigned, and the timeout step of a later pass
                                            // returns it to Idle.
                                            chatMessageQueue.AssignedDateTime = DateTime.Now;
                                            var assignedEmployeeId = string.Empty;
                                            var assignedEmployeeSessionId = string.Empty;
                                            // If we found assigned ids then we should take next id.
                                            if (!string.IsNullOrEmpty(chatMessageQueue.AssignedHandlerId) && analysingEmployeeList.Count > 1)
                                            {
                                                // AssignedHandlerId holds earlier assignees joined
                                                // with '|'. The first free employee not yet in it is
                                                // chosen and appended: "A" with free [A, B] gives B
                                                // and "A|B". Contains is a substring test on the
                                                // joined text, so an id found inside a stored id
                                                // counts as already tried. With only one free
                                                // employee this search is skipped.
                                                foreach (var employeeStatus in analysingEmployeeList)
                                                {
                                                    if (!chatMessageQueue.AssignedHandlerId.Contains(employeeStatus.EmployeeId))
                                                    {
                                                        assignedEmployeeId = employeeStatus.EmployeeId;
                                                        chatMessageQueue.AssignedHandlerId += "|" + assignedEmployeeId;
                                                        assignedEmployeeSessionId = employeeStatus.SessionId;
                                                        // Removing from the list being enumerated works only
                                                        // because the break right after it ends the foreach
                                                        // before the enumerator moves on.
                                                        analysingEmployeeList.Remove(employeeStatus);
                                                        break;
                                                    }
                                                }
                                            }

                                            // We could not find any employee then assign first employee in the list
                                            if (string.IsNullOrEmpty(assignedEmployeeId))
                                            {
                                                // Reached on a first assignment, with one free
                                                // employee, or when every free employee was already
                                                // tried. The first employee in the list is taken and
                                                // the history is reset to that single id: "A|B" with
                                                // free [A, B] becomes "A".
                                                assignedEmployeeId = analysingEmployeeList[0].EmployeeId;
                                                chatMessageQueue.AssignedHandlerId = analysingEmployeeList[0].EmployeeId;
                                                assignedEmployeeSessionId = analysingEmployeeList[0].SessionId;
                                                analysingEmployeeList.Remove(analysingEmployeeList[0]);
                                            }

                                            // Save chat queue
                                            cachePersistenceManager.Save(chatMessageQueue);

                                            // Send incoming message to message queue
                                            await SendIncomingChatRequstMessage(chatMessageQueue, assignedEmployeeId, assignedEmployeeSessionId);
                                        }
                                    }
                                }
                            }

                            // Put assigned chats back on the queue if their assigned time exceeds the timeout limit.
                            var assignedQueuedCustomerChatList = chatMessageQueueList.FindAll(c => c.QueueStatus == QueueStatus.Assigned);

                            // Uses the full list, so entries assigned earlier in this pass are
                            // included, but their AssignedDateTime is only moments old and they
                            // are left alone.
                            if (assignedQueuedCustomerChatList != null && assignedQueuedCustomerChatList.Any())
                            {
                                foreach (var chatMessageQueue in assignedQueuedCustomerChatList)
                                {
                                    var currentTime = DateTime.Now;
                                    var timeDiff = currentTime - chatMessageQueue.AssignedDateTime;
                                    var timeOut = new TimeSpan(0, 0, HandlerSettings.MaximumAssignedTime);
                                    // With the default of 20 seconds, an entry assigned 25 seconds
                                    // ago returns to Idle and is offered again on the next pass;
                                    // its AssignedHandlerId is kept, so an employee not yet tried
                                    // is preferred.
                                    if (timeDiff > timeOut)
                                    {
                                        chatMessageQueue.QueueStatus = QueueStatus.Idle;
                                        chatMessageQueue.AssignedDateTime = DateTime.Now;
                                        cachePersistenceManager.Save(chatMessageQueue);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            try
            {
                // Send the next messaage.
                _logger.DebugFormat("Next allocation time at:{0}", DateTime.Now.AddSeconds(HandlerSettings.QueueAllocationTimeInSeconds));
                var deferMessage = TimeSpan.FromSeconds(HandlerSettings.QueueAllocationTimeInSeconds);
                // The new request carries only the SessionId. If DeferLocal fails, the error is
                // only logged and this message schedules no further pass.
                await Bus.DeferLocal(deferMessage, new QueueAllocationRequest { SessionId = requestMessage.SessionId });
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Remove long waited queue records information and send failure notification to the user
        /// </summary>
        /// <param name="cachePersistenceManager"></param>
        /// <param name="chatMessageQueueList"></param>
        private void RemoveLongWaitedQueue(IPersistenceManager cachePersistenceManager, ref List<ChatMessageQueue> chatMessageQueueList)
        {
            try
            {
                if (chatMessageQueueList != null && chatMessageQueueList.Any())
                {
                    // ToList copies the matches into a separate list, so removing them from
                    // chatMessageQueueList in the loop below is allowed. With the default of 300
                    // seconds, an entry whose OnDateTime is six minutes old is removed.
                    var longWaitedQueueList = chatMessageQueueList.Where(c => ((DateTime.Now - c.OnDateTime) > new TimeSpan(0, 0, HandlerSettings.MaximumWaitingTimeInQueue))).ToList();
                    if (longWaitedQueueList.Any())
                    {
                        _logger.DebugFormat("Found {0} long waited queue", longWaitedQueueList.Count());
                        foreach (var longWaitedQueue in longWaitedQueueList)
                        {
                            _logger.DebugFormat("Removed long waited queue: {0}", longWaitedQueue.UserName);
                            // Remove queues
                            cachePersistenceManager.Delete(longWaitedQueue);
                            // The entry is deleted and dropped from the list before the user is
                            // notified; if a notice throws, the catch ends the loop, and the
                            // long-waited entries not yet handled stay in the list and in the
                            // store and may be allocated later in this pass.
                            chatMessageQueueList.Remove(longWaitedQueue);
                            // The notice carries the failure text but is typed MaximumWaiting
                            // rather than Failure.
                            _logger.Debug("SendFailureMessage: Failure message, something went wrong");
                            // Waited on, so send errors here are caught by this try.
                            SendNotificationMessage(longWaitedQueue, HandlerSettings.FailureMessage, ChatMessageType.MaximumWaiting).GetAwaiter().GetResult();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Send incoming message to subscribed message queue
        /// </summary>
        /// <param name="chatMessageQueue"></param>
        /// <param name="assignedHandlerId"></param>
        /// <returns></returns>
        private async Task SendIncomingChatRequstMessage(ChatMessageQueue chatMessageQueue, string assignedHandlerId, string HandlerConnectionId)
        {
            _logger.Debug(">> SendIncomingChatRequstMessage");

            // The request names the assigned employee as handler and carries the customer's
            // connection and contact details; SessionId is set to the employee's connection id,
            // not the customer's.
            var socket = new IncomingChatRequest
            {
                ChatDto = new ChatDto
                {
                    HandlerId = assignedHandlerId,
                    HandlerConnectionId = HandlerConnectionId,
                    UserConnectionId = chatMessageQueue.UserConnectionId,
                    ObjectSource = GetType().Namespace,
                    UserName = chatMessageQueue.UserName,
                    UserMobileNumber = chatMessageQueue.UserContactNumber,
                    UserEmailAddress = chatMessageQueue.UserEmailAddress,
                    State = ChatState.Idle
                }
            };

            // Read from the QueueAllocationRequest now being handled.
            socket.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
            socket.SessionId = socket.ChatDto.HandlerConnectionId;

            await AldevikBus.Send(Bus, HubQueueName.CHAT, socket);

            _logger.Debug("<< SendIncomingChatRequstMessage");
        }

        /// <summary>
        /// Send notification message to the user
        /// </summary>
        /// <param name="chatMessageQueue"></param>
        /// <param name="notificationMessage"></param>
        /// <returns></returns>
        private async Task SendNotificationMessage(ChatMessageQueue chatMessageQueue, string notificationMessage, ChatMessageType messageType)
        {
            // HandlerId is the entry's AssignedHandlerId, which may be empty or a '|'-joined list
            // of earlier assignees.
            var notificationMessageRequest = new SendNotificationMessageRequest
            {
                ChatDto = new ChatDto { State = ChatState.Idle, HandlerId = chatMessageQueue.AssignedHandlerId, HandlerConnectionId = string.Empty, ObjectSource = GetType().Namespace, UserConnectionId = chatMessageQueue.UserConnectionId }
            };

            // When the configured text is missing or empty, the request is still sent, only with
            // no ChatHistoryList.
            if (!string.IsNullOrEmpty(notificationMessage))
            {
                var chatHistoryDto = new ChatHistoryDto
                {
                    Message = notificationMessage,
                    MessageDateTime = DateTime.Now,
                    ReplyBy = ChatReplyBy.System,
                    UserName = HandlerSettings.SystemMessageAccountName,
                    MessageType = messageType
                };
                notificationMessageRequest.ChatDto.ChatHistoryList = new List<ChatHistoryDto> { chatHistoryDto };
            }

            await AldevikBus.Send(Bus, HubQueueName.CHAT, notificationMessageRequest);
        }

        /// <summary>
        /// Get all queue objects from cache/session registry
        /// </summary>
        /// <param name="cachePersistenceManager"></param>
        private List<ChatMessageQueue> GetAllChatQueues(IPersistenceManager cachePersistenceManager)
        {
            _logger.Debug(">> GetAllChatQueues");
            // An empty list, not null, is returned when the store holds no entries.
            var chatMessageQueueList = new List<ChatMessageQueue>();
            string queryString = "select t from Dorneno.Kcs.Chat.Entities.ChatMessageQueue t";
            IQuery query = cachePersistenceManager.Session.CreateQuery(queryString);
            query.SetTimeout(-1);
            IList<ChatMessageQueue> messages = query.List<ChatMessageQueue>();
            if (messages != null && messages.Any())
            {
                _logger.Debug("Total chat queues: " + messages.Count);
                // Sorted in memory by OnDateTime, oldest first; the HQL itself has no order by
                // clause.
                chatMessageQueueList = messages.OrderBy(x => x.OnDateTime).ToList();
            }
            else
            {
                _logger.Debug("No records found under chat message queue");
            }
            _logger.Debug("<< GetAllChatQueues");
            return chatMessageQueueList;
        }

        /// <summary>
        /// Get all employee list who are currently handling chat channel
        /// </summary>
        /// <param name="cachePersistenceManager"></param>
        internal List<EmployeeStatus> GetAllEmployeesOfChatChannel(IPersistenceManager cachePersistenceManager)
        {
            _logger.Debug(">> GetAllEmployeesOfChatChannel");
            var employeeStatusList = new List<EmployeeStatus>();

            //To ignore orphaned users
            var timeOut = DateTime.Now.AddHours(-1);
            // Channels is matched as text, so any value containing the characters 12 qualifies.
            // Employees with a LoggedOutTime are excluded, as are those whose status has not
            // changed within the last hour by local server time.
            string queryString = "select t from Dorneno.Kcs.Employees.Entities.EmployeeStatus t where t.Channels LIKE '%12%' AND t.LoggedOutTime IS NULL AND t.StatusChangeTime > :StatusChangeTime";
            IQuery query = cachePersistenceManager.Session.CreateQuery(queryString);
            query.SetTimeout(-1);
            query.SetParameter("StatusChangeTime", timeOut);
            IList<EmployeeStatus> messages = query.List<EmployeeStatus>();
            if (messages != null && messages.Any())
            {
                _logger.Debug("Total employees on chat channel : " + messages.Count);
                employeeStatusList = messages.ToList();
            }
            else
            {
                _logger.Debug("No records found under employee status who has a chat channel");
            }
            _logger.Debug("<< GetAllEmployeesOfChatChannel");
            return employeeStatusList;
        }

        #endregion
    }
}
