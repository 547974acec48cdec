/*
 * Answers a SearchRelatedTaskToEntity request by finding open CDR tasks linked to one object and
 * sending them to the request's ReturnAddress over the bus. Handle wraps the work in SearchStarted
 * and SearchCompleted notifications. These share the isSearchStartedMessageSent field, so a
 * completed notice follows only a started one, on the error path too. GetTaskList runs two
 * database queries: the first finds matching task ids and the second reloads those tasks. Each
 * resulting DTO is filtered through TaskAuthorization before SendResponseMessage sends the list in
 * parts. Any exception is logged and returned to the requester as a business exception message.
 */
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Tasks.Entities;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using log4net;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.SqlCommand;
using Dorneno.Kcs.Tasks.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.ITOps;
using Dorneno.Kcs.Users.Authorization;
using Task = System.Threading.Tasks.Task;
using TaskStatus = Dorneno.Kcs.Tasks.Dtos.TaskStatus;

namespace Dorneno.Kcs.Tasks.Cdr
{
    public class SearchRelatedTaskToEntityHandler : IHandleMessages<SearchRelatedTaskToEntity>
    {
        private readonly IBus _bus;
        private ILog _logger = LogManager.GetLogger(typeof(SearchRelatedTaskToEntityHandler));
        /// <summary>
        /// Set when SearchStarted is sent and cleared when SearchCompleted is sent.
        /// SendSearchCompletedNotification checks it, so a completed message is never sent without
        /// a started one from this instance.
        /// </summary>
        private bool isSearchStartedMessageSent = false;

        #region Public  Properties

        public IBus Bus { get { return _bus; } }

        #endregion

        #region Constructor

        /// <summary>
        /// The bus carries every outgoing notification, response and error. Handle's catch checks
        /// the Bus property for null before using it.
        /// </summary>
        public SearchRelatedTaskToEntityHandler(IBus bus)
        {
            _bus = bus;
        }

        #endregion

        #region IHandleMessages Implementation

        /// <summary>
        /// A request with a null SearchRelatedObject is ignored, and no notification, response or
        /// error is sent. The three awaits must stay in this order, because the completed
        /// notification depends on the flag that the started notification sets.
        /// </summary>
        public async Task Handle(SearchRelatedTaskToEntity message)
        {
            try
            {
                if (message.SearchRelatedObject != null)
                {
                    await SendSearchStartedNotification(message);
                    await SearchRelatedTask(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception ex)
            {
                // If the failure happened before SearchStarted was sent, the flag is still false
                // and only the business exception goes out. Otherwise the requester also receives
                // SearchCompleted.
                _logger.Error(ex);

                if (Bus != null)
                {
                    // Send  notification
                    BusinessExceptionMessage businessException = ExceptionTransmitter.GetMessageUsingException<TaskBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(this.Bus, message.ReturnAddress, businessException);
                    await SendSearchCompletedNotification(message);
                }
            }



        }

        #endregion

        #region Private Methods

        private async Task SearchRelatedTask(SearchRelatedTaskToEntity requestMessage)
        {
            List<BaseDto> taskDtoList = GetTaskList(requestMessage);
            await SendResponseMessage(taskDtoList, requestMessage);
        }

        /// <summary>
        /// Returns an empty list when the object or its ObjectId is null or empty. Otherwise it
        /// returns only tasks whose CurrentStatus is Unhandled or Forwarded, each as a partial
        /// TaskDto, after view-right, confidentiality and access-level filtering.
        /// </summary>
        private List<BaseDto> GetTaskList(SearchRelatedTaskToEntity requestMessage)
        {
            List<BaseDto> taskList = new List<BaseDto>();
            if (requestMessage.SearchRelatedObject != null)
            {
                string objectId = requestMessage.SearchRelatedObject.ObjectId;
                string objectType = requestMessage.SearchRelatedObject.ObjectType;

                if (!string.IsNullOrEmpty(objectId))
                {
                    IList<Entities.Task> taskIdList;
                    // Built once per request and reused for the rights lookups of every task
                    // below.
                    TaskAuthorization taskAuthorization = new TaskAuthorization(requestMessage);
                    using (PersistenceManager pm = new PersistenceManager())
                    {
                        using (IPersistenceManager cdrPm = pm.CdrPersistenceManager())
                        {
                            ICriteria criteria;

                            // The type is compared case-insensitively, so
                            // "dorneno.kcs.employees.entities.employee" also takes this branch,
                            // which matches tasks through the handlers recorded in their history.
                            // Any other type matches tasks whose related-entity list or main
                            // entity id equals objectId.
                            if (string.Compare(objectType, "DORNENO.KCS.EMPLOYEES.ENTITIES.EMPLOYEE", StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                criteria =
                                    cdrPm.Session.CreateCriteria(typeof(Tasks.Entities.Task), "Task")
                                    .CreateAlias("Task.TaskHistoryList", "TaskHistory", JoinType.LeftOuterJoin)
                                    .CreateAlias("TaskHistory.TaskHandlerList", "TaskHandler", JoinType.LeftOuterJoin)
                                    .Add(Restrictions.Or(Restrictions.Eq("Task.CurrentStatus", TaskStatus.Unhandled), Restrictions.Eq("Task.CurrentStatus", TaskStatus.Forwarded)))
                                    .Add(Restrictions.Eq("TaskHandler.HandlerId", objectId))
                                    .AddOrder(Order.Desc(Projections.Property("Task.CreatedDate")));
                            }
                            else
                            {
                                criteria =
                                   cdrPm.Session.CreateCriteria(typeof(Tasks.Entities.Task), "Task")
                                   .CreateAlias("Task.RelatedEntityList", "re", JoinType.LeftOuterJoin)
                                   .Add(Restrictions.Or(Restrictions.Eq("Task.CurrentStatus", TaskStatus.Unhandled), Restrictions.Eq("Task.CurrentStatus", TaskStatus.Forwarded)))
                                   .Add(Restrictions.Or(Restrictions.Eq("re.RelatedEntityId", objectId), Restrictions.Eq("Task.MainEntityId", objectId)))
                                   .AddOrder(Order.Desc(Projections.Property("Task.CreatedDate")));

                            }
                            criteria.SetTimeout(0);
                            // The left outer joins return one row per joined history, handler or
                            // related entity, so one task can appear several times. Within a
                            // session NHibernate returns the same instance for the same row, which
                            // lets Distinct collapse the repeats; a task with three matching
                            // handler rows comes back once.
                            taskIdList = criteria.List<Entities.Task>().Distinct().ToList();
                        }
                    }

                    // Only the ids from the first query are kept. The tasks themselves are loaded
                    // again in a second session by the IN query below.
                    if (taskIdList.Count > 0)
                    {
                        // create task Id list
                        List<string> taskIds = taskIdList.Select(m => m.Id).ToList();

                        IList<Entities.Task> taskList1;
                        using (PersistenceManager pm = new PersistenceManager())
                        {
                            using (IPersistenceManager cdrPm = pm.CdrPersistenceManager())
                            {
                                // The IN query orders rows by created date, as the first
                                // query does.
                                var query = cdrPm.Session.CreateQuery("select cn from Dorneno.Kcs.Tasks.Entities.Task cn where cn.Id IN (:TaskId) order by cn.CreatedDate desc");
                                query.SetTimeout(-1);
                                query.SetParameterList("TaskId", taskIds);
                                taskList1 = query.List<Entities.Task>();
                            }
                        }
                        if (taskList1 != null && taskList1.Count > 0)
                        {
                            // Fetched once per request and passed to CanViewCompletely for each
                            // task.
                            List<string> nnpIdList = Global.GetNNPIdListByRole(requestMessage.RoleId);

                            foreach (Entities.Task task in taskList1)
                            {
                                if (task != null)
                                {

                                    TaskDto taskDto = Dorneno.Kcs.Tasks.Entities.Task.ToDto(task);

                                    taskDto.TaskHistoryList = TaskHistory.ToDto(task.TaskHistoryList);
                                    // After sorting with Global.CompareHistoryByDate, the handlers
                                    // of the first history entry become the task's current
                                    // handlers. With no history, CurrentHandlerList keeps whatever
                                    // ToDto gave it.
                                    taskDto.TaskHistoryList.Sort(Global.CompareHistoryByDate);
                                    if (taskDto.TaskHistoryList.Count > 0)
                                    {
                                        taskDto.CurrentHandlerList = taskDto.TaskHistoryList[0].TaskHandlerList;
                                    }

                                    // Marked as a partial CDR task. The history and child lists
                                    // are cleared once the current handlers have been taken from
                                    // them, so the response carries only the task itself.
                                    taskDto.ObjectSource = this.GetType().Namespace;
                                    taskDto.TaskSource = TaskSource.Cdr;
                                    taskDto.Partial = true;
                                    taskDto.TaskHistoryList = null;
                                    taskDto.RelatedEntityList = null;
                                    taskDto.MeetingRoomList = null;
                                    taskDto.TaskReminderList = null;

                                    // Single throws unless exactly one View entry exists for the
                                    // task type, and the exception then reaches Handle's catch. A
                                    // task whose View right is false is dropped.
                                    if (taskAuthorization.RightsDictionary[taskDto.TaskType].Single(x => x.Key == OperationType.View).Value)
                                    {
                                        // A confidential task created by someone else is kept only
                                        // when the requesting user is one of its current handlers.
                                        // With no current handlers it is dropped.
                                        if (taskDto.IsConfidential && taskDto.CreatedById != requestMessage.UserId)
                                        {
                                            if (!taskDto.CurrentHandlerList.Any())
                                                continue;

                                            // Skip when the user is not a designated handler
                                            if (!(taskDto.CurrentHandlerList.Where((TaskHandlerDto handler) => handler.HandlerId == requestMessage.UserId).Any()))
                                                continue;
                                        }

                                        Global.CheckDueDateExpiration(taskDto);
                                        // Full view adds the DTO unchanged. Otherwise the user's
                                        // local group privileges are loaded for this task alone,
                                        // and they decide the access level.
                                        if (taskAuthorization.CanViewCompletely(taskDto, requestMessage.UserId, requestMessage.SessionId, nnpIdList, requestMessage.RoleId))
                                        {
                                            taskList.Add(taskDto);
                                        }
                                        else
                                        {
                                            //Fetch Local group list
                                            List<LocalGroupPrivilege> localGroupList = TaskAuthorization.GetLocalGroupViewPrivilegeList(requestMessage.UserId);

                                            string result = taskAuthorization.GetTaskAccessLevel(taskDto, localGroupList);
                                            // An access level of "2" or an empty string drops the
                                            // task. A level of "1" replaces the DTO with one built
                                            // by ToPrivateDto from the user's private field list,
                                            // and any other value adds the DTO unchanged.
                                            if ((result == "2") || (result == String.Empty))
                                            { continue; }

                                            if (result == "1")
                                            {
                                                string privateFields = AuthorizationManager.GetPrivateFieldList(EntityFqdn.Task, requestMessage.UserId, this.GetType().Namespace);
                                                taskDto = Dorneno.Kcs.Tasks.Entities.Task.ToPrivateDto(taskDto, privateFields);
                                            }
                                            taskList.Add(taskDto);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return taskList;
        }

        /// <summary>
        /// Each part returned by Split with HandlerSettings.ResultPerResponse is sent as its own
        /// SearchRelatedResponse. Each part copies the request's session, unique id, user and
        /// culture so the requester can match the parts to its search.
        /// </summary>
        private async Task SendResponseMessage(List<BaseDto> taskDtoList, SearchRelatedTaskToEntity requestMessage)
        {
            List<List<BaseDto>> taskPartList = taskDtoList.Split(HandlerSettings.ResultPerResponse);

            foreach (List<BaseDto> list in taskPartList)
            {
                SearchRelatedResponse responseMessage = new SearchRelatedResponse().InstantiateFrom<SearchRelatedTaskToEntity, SearchRelatedResponse>(requestMessage);
                responseMessage.Handler = this.GetType().FullName;
                // The correlation id header of the message being handled becomes MessageId, tying
                // each response to the incoming request.
                responseMessage.MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"];
                responseMessage.SessionId = requestMessage.SessionId;
                responseMessage.UniqueId = requestMessage.UniqueId;
                responseMessage.DtoList = list;
                responseMessage.UserId = requestMessage.UserId;
                responseMessage.UICulture = requestMessage.UICulture;
                responseMessage.ResponseEntityType = EntityFqdn.Task;
                await AldevikBus.Send(this.Bus, requestMessage.ReturnAddress, responseMessage);
            }
        }


        /// <summary>
        /// Request fields are copied onto the notification through InstantiateFrom. The flag is set
        /// before the send, so if the send fails, Handle's catch still sends SearchCompleted.
        /// </summary>
        private async Task SendSearchStartedNotification(SearchRelatedTaskToEntity requestMessage)
        {
            SearchStarted message = new SearchStarted()
            {
                Handler = this.GetType().FullName,
                ContentType = EntityFqdn.Task,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"],
                UniqueId = requestMessage.UniqueId
            };

            var searchStarted = message.InstantiateFrom<SearchRelatedTaskToEntity, SearchStarted>(requestMessage);
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(this.Bus, requestMessage.ReturnAddress, searchStarted);
        }

        /// <summary>
        /// Does nothing unless a started notification is pending. The flag is cleared before
        /// sending, so a failure in this send does not lead Handle's catch to send SearchCompleted
        /// a second time.
        /// </summary>
        private async Task SendSearchCompletedNotification(SearchRelatedTaskToEntity requestMessage)
        {
            if (isSearchStartedMessageSent)
            {
                SearchCompleted message = new SearchCompleted()
                {
                    Handler = this.GetType().FullName,
                    ContentType = EntityFqdn.Task,
                    MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"],
                    UniqueId = requestMessage.UniqueId
                };

                var searchComplted = message.InstantiateFrom<SearchRelatedTaskToEntity, SearchCompleted>(requestMessage);
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(this.Bus, requestMessage.ReturnAddress, searchComplted);
            }
        }
        #endregion

    }

}
