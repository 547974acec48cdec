/*
 * Handles a request for a contact's recent tasks, matched by email or phone, and streams the
 * matches back over the bus in pages of 25. Handle sends a search-started reply, runs the paged
 * search and then sends a search-completed reply; a failure sends an error message, an empty
 * result and the completed reply instead. For each page, tasks are loaded first and then their
 * histories in a second query. When the user lacks the view-all right, the history query is
 * narrowed to the user or their department, and tasks with no matching history are dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Rebus.Bus;

using NHibernate;

using log4net;

using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Resources;

using Dorneno.Kcs.Tasks.Entities;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Tasks.Messages;
using Task = Dorneno.Kcs.Tasks.Entities.Task;

using Dorneno.Kcs.Users.Authorization;
using Dorneno.Kcs.Users.Dtos;

namespace Dorneno.Kcs.Tasks.Cdr
{
    public class GetRecentActivitiesHandler : Rebus.Handlers.IHandleMessages<GetRecentActivities>
    {
        #region Constructors

        /// <summary>
        /// The logger is bound to this handler's type, and the bus is stored for every reply and
        /// send made below.
        /// </summary>
        public GetRecentActivitiesHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(GetRecentActivitiesHandler));
        }

        #endregion

        #region IHandleMessages<GetRecentActivities> Members

        public async System.Threading.Tasks.Task Handle(GetRecentActivities message)
        {
            try
            {
                // The culture is set before anything else so that resource lookups during the
                // search and in any exception message use the requester's language.
                Resources.CultureLanguageId = message.UICulture;
                await SendSearchStartedNotification();
                SearchTask(message);
                await this.SendSearchCompletedNotification();
            }
            catch (Exception ex)
            {
                // The catch is only active when the bus exists, because every reply path needs it.
                // The client then still gets an error, an empty result list and a completed
                // notice, so it can stop waiting.
                _logger.Error(ex);
                if (_bus != null)
                {
                    BusinessExceptionMessage responseMessage = ExceptionTransmitter.GetMessageUsingException<TaskBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(_bus, HubQueueName.TASK, responseMessage);
                    await SendSearchTaskResponseMessage(new List<TaskDto>(), message.SessionId, message.UserId, message.UniqueId);
                    await this.SendSearchCompletedNotification();
                }
            }
        }

        #endregion

        #region Methods

        private void SearchTask(GetRecentActivities message)
        {
            // With no query or no user nothing is searched and no result page is sent, but Handle
            // still sends both the started and completed notices.
            if (string.IsNullOrEmpty(message.Query) || string.IsNullOrEmpty(message.UserId))
                return;

            var departmentIdList = new List<string>();
            using (PersistenceManager pmngr = new PersistenceManager())
            {
                using (IPersistenceManager ndatasource = pmngr.CdrPersistenceManager())
                {
                    bool isMyTask = false;
                    // The email must match exactly, while the phone matches anywhere as a
                    // substring. Only tasks with status 1 are included, newest first. The role
                    // filter and its parameter are added only when RoleId is set.
                    string hql = string.IsNullOrEmpty(message.RoleId)
                        ? @"select t from Dorneno.Kcs.Tasks.Entities.Task t where t.CurrentStatus = 1 and (t.ContactEmail=:phoneEmailValue or t.ContactPhoneNumber LIKE '%' || :phoneEmailValue || '%') order by t.CreatedDate desc"
                        : @"select t from Dorneno.Kcs.Tasks.Entities.Task t where t.CurrentStatus = 1 and (t.ContactEmail=:phoneEmailValue or t.ContactPhoneNumber LIKE '%' || :phoneEmailValue || '%') and t.RoleId=:roleId order by t.CreatedDate desc";
                    // The fetch alias thand loads each history's handler list. The separate alias
                    // thfilter is the one the optional user or department condition below is
                    // written against.
                    var history = @"select th from Dorneno.Kcs.Tasks.Entities.TaskHistory th left join fetch th.TaskHandlerList thand left join th.TaskHandlerList thfilter where th.TaskId in (:taskIds)";

                    if (!IsUserAuthorizeForAllTasks(message))
                    {
                        isMyTask = true;
                        _logger.Debug("Getting My Task list");

                        // The user id goes into the handler list alongside the department id, so a
                        // history counts as the user's own if either one is a handler. Because
                        // UserId was checked as non-empty, this list is never empty on this path.
                        departmentIdList.Add(message.UserId);
                        var departmentId = Global.GetDepartmentIdOfEmployee(message.UserId);
                        if (!string.IsNullOrEmpty(departmentId))
                        {
                            departmentIdList.Add(departmentId);
                        }

                        if (departmentIdList.Any())
                        {
                            history += " and (th.CreatedById=:createdById or thfilter.HandlerId in (:handlerIds))";
                        }
                    }
                    else
                    {
                        _logger.Debug("Getting All Task list");
                    }

                    var recentHistoryQuery = ndatasource.Session.CreateQuery(history);
                    var recentTaskQuery = ndatasource.Session.CreateQuery(hql);

                    // Offset into the task results. It grows by 25 per loop pass, so the pages
                    // start at 0, 25, 50 and so on.
                    var results = 0;

                    // The loop ends only when a page returns no tasks. For example, 60 matching
                    // tasks give pages of 25, 25 and 10, so three responses are sent before the
                    // fourth, empty, page stops the loop.
                    while (true)
                    {
                        recentTaskQuery.SetParameter("phoneEmailValue", message.Query);

                        if (!string.IsNullOrEmpty(message.RoleId))
                        {
                            recentTaskQuery.SetParameter("roleId", message.RoleId);
                        }

                        recentTaskQuery.SetFirstResult(results).SetMaxResults(25);
                        recentTaskQuery.SetTimeout(-1);

                        var taskList = recentTaskQuery.List<Task>().Distinct().ToList();

                        if (!taskList.Any())
                            break;

                        // Each history query is limited to the ids of the current page, so
                        // histories are loaded for only 25 tasks at a time.
                        recentHistoryQuery.SetParameterList("taskIds", taskList.Select(x => x.Id).ToList());
                        recentHistoryQuery.SetTimeout(-1);

                        // The user and department parameters are bound only when the filter clause
                        // was appended, which happens only when the user lacks the view-all right.
                        if (departmentIdList.Any())
                        {
                            recentHistoryQuery.SetParameterList("handlerIds", departmentIdList);
                            recentHistoryQuery.SetParameter("createdById", message.UserId);
                        }

                        // The fetch join can return the same history once per handler row, and
                        // Distinct collapses those repeats.
                        var taskHistoryList = recentHistoryQuery.List<TaskHistory>().Distinct().ToList();

                        var sortedTaskList = taskList.OrderByDescending(x => x.CreatedDate).ToList();

                        var recentTaskList = ConvertToTaskDtoList(sortedTaskList, taskHistoryList, isMyTask);
                        // Each page goes out as its own response, so the client receives results
                        // incrementally rather than as one list.
                        SendSearchTaskResponseMessage(recentTaskList, message.SessionId, message.UserId, message.UniqueId).Wait();

                        results += 25;
                    }
                }
            }
        }

        private bool IsUserAuthorizeForAllTasks(Message requestMessage)
        {
            using (var pmngr = new PersistenceManager())
            {
                using (var ndatasource = pmngr.NativePersistenceManager())
                {
                    using (var authorizationManager = new AuthorizationManager(ndatasource, requestMessage.UICulture))
                    {
                        var isAuthorized = authorizationManager.HasRight(StringFunctions.ToString(EntityFqdn.Task), OperationType.ViewAll,
                            requestMessage.UserId, (UserDto)null, (string)null);

                        // HasRight returns a nullable result, and a null is treated as not
                        // authorized.
                        return isAuthorized.HasValue && isAuthorized.Value;
                    }
                }
            }
        }

        private IEnumerable<TaskDto> ConvertToTaskDtoList(IReadOnlyCollection<Task> taskList, List<TaskHistory> taskHistoryList, bool myTask)
        {
            var result = new List<TaskDto>();
            if (taskList != null && taskList.Count > 0)
            {
                foreach (var item in taskList)
                {
                    if (item == null)
                        continue;

                    var dto = Task.ToDto(item);

                    dto.Partial = true;
                    // Histories are matched to a task by TaskId. A task with none gets whatever
                    // TaskHistory.ToDto returns for an empty list, and the count checks below
                    // handle that case.
                    dto.TaskHistoryList = TaskHistory.ToDto(taskHistoryList.FindAll((y) => y.TaskId == item.Id));
                    CheckDueDateExpiration(dto);

                    if (dto.TaskHistoryList != null && dto.TaskHistoryList.Count > 0)
                    {
                        // After sorting the newest history is first, so the current handlers are
                        // taken from the most recent entry.
                        dto.TaskHistoryList.Sort(CompareHistoryByDate);
                        dto.CurrentHandlerList = dto.TaskHistoryList[0].TaskHandlerList;
                    }

                    dto.ObjectSource = GetType().Namespace;
                    dto.TaskSource = TaskSource.Channel;
                    // In "my task" mode a task is returned only if at least one history passed the
                    // user or department filter. This means a page can yield fewer than 25 DTOs,
                    // or none.
                    if (myTask)
                    {
                        if (dto.TaskHistoryList != null && dto.TaskHistoryList.Count > 0)
                        {
                            result.Add(dto);
                        }
                    }
                    else
                    {
                        result.Add(dto);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Sorts by DateRecorded in descending order and puts null entries last. For example, if
        /// source is older than target, target.CompareTo(source) is positive, so source is placed
        /// after target.
        /// </summary>
        private static int CompareHistoryByDate(TaskHistoryDto source, TaskHistoryDto target)
        {
            if (target == null)
            {
                return (source == null) ? 0 : -1;
            }

            return (source == null) ? 1 : target.DateRecorded.CompareTo(source.DateRecorded);
        }


        /// <summary>
        /// Sets a hex color string that is chosen only for unhandled tasks with a callback date.
        /// One color is used when the date is today, another when it is past, and the default when
        /// it is in the future. The comparison uses local dates only, so time of day is ignored.
        /// </summary>
        private static void CheckDueDateExpiration(TaskDto taskItem)
        {
            if (taskItem == null)
                return;
            taskItem.ForegroundColor = "#000000";
            if (taskItem.RequiredCallbackDate.HasValue && taskItem.CurrentStatus == Dorneno.Kcs.Tasks.Dtos.TaskStatus.Unhandled)
            {
                if (taskItem.RequiredCallbackDate.Value.Date.CompareTo(DateTime.Now.Date) == 0)
                {
                    taskItem.ForegroundColor = "#FFADAD";
                }
                else if (taskItem.RequiredCallbackDate.Value.Date.CompareTo(DateTime.Now.Date) < 0)
                {
                    taskItem.ForegroundColor = "#FF0000";
                }
                else
                {
                    taskItem.ForegroundColor = "#000000";
                }
            }
        }

        /// <summary>
        /// This reads the correlation id of the message currently being handled, so it must run
        /// inside a Rebus handling context. It sends to the TASK hub queue rather than replying to
        /// the sender.
        /// </summary>
        private async System.Threading.Tasks.Task SendSearchTaskResponseMessage(IEnumerable<TaskDto> taskDtoList, string sessionId, string userId, string uniqueId)

        {
            _logger.Debug("Sending SearchTaskResponse");
            var searchResponseMessage = new SearchRelatedResponse()
            {
                Handler = GetType().FullName,
                DtoList = taskDtoList.ToList<BaseDto>(),
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                SessionId = sessionId,
                UserId = userId,
                ResponseEntityType = EntityFqdn.Task,
                UniqueId = uniqueId
            };
            await AldevikBus.Send(_bus, HubQueueName.TASK, searchResponseMessage);
        }

        /// <summary>
        /// Sent as a reply to the incoming message and tagged with its correlation id, so the
        /// requester can pair it with the later completed notice.
        /// </summary>
        private async System.Threading.Tasks.Task SendSearchStartedNotification()
        {
            var notification = new SearchStarted
            {
                Handler = this.GetType().FullName,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                ContentType = EntityFqdn.Task,
            };

            await AldevikBus.Reply(_bus, notification);
        }

        private async System.Threading.Tasks.Task SendSearchCompletedNotification()
        {
            var notification = new SearchCompleted
            {
                Handler = this.GetType().FullName,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                ContentType = EntityFqdn.Task,
            };

            await AldevikBus.Reply(_bus, notification);
        }

        #endregion

        #region Private Member

        /// <summary>
        /// The logger is created in the constructor and used for both debug tracing and error
        /// logging.
        /// </summary>
        ILog _logger;

        /// <summary>
        /// May be null; Handle checks this before any error reporting.
        /// </summary>
        private readonly IBus _bus;
        #endregion
    }
}
