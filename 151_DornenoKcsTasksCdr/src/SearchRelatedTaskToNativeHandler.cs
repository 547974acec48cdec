/*
 * Answers a SearchRelatedTaskToNative request whose related objects carry task ids: it loads those
 * CDR tasks and sends the viewable ones to the request's ReturnAddress. Handle wraps the search in
 * SearchStarted and SearchCompleted notifications, paired through the isSearchStartedMessageSent
 * field, and turns any exception into a logged business exception message. SearchRelatedTask
 * passes the ids from GetTaskIds to GetTaskList. GetTaskList queries by id and status and filters
 * each DTO through TaskAuthorization, and SendResponseMessage then sends the remaining DTOs in
 * parts.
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
    public class SearchRelatedTaskToNativeHandler : IHandleMessages<SearchRelatedTaskToNative>
    {
        private readonly IBus _bus;
        private ILog _logger = LogManager.GetLogger(typeof(SearchRelatedTaskToNativeHandler));
        /// <summary>
        /// Set when SearchStarted is sent, cleared when SearchCompleted is sent, and checked so no
        /// completed message goes out without a started one.
        /// </summary>
        private bool isSearchStartedMessageSent = false;

        #region Public  Properties

        public IBus Bus { get { return _bus; } }

        #endregion

        #region Constructor

        public SearchRelatedTaskToNativeHandler(IBus bus)
        {
            _bus = bus;
        }

        #endregion

        #region IHandleMessages Implementation

        /// <summary>
        /// A request with a null or empty SearchRelatedObjectList gets no reply at all. A list
        /// whose ObjectIds are all empty still gets the started and completed notifications, but no
        /// response.
        /// </summary>
        public async Task Handle(SearchRelatedTaskToNative message)
        {
            try
            {
                if ((message.SearchRelatedObjectList != null) && (message.SearchRelatedObjectList.Count > 0))
                {
                    await SendSearchStartedNotification(message);
                    await SearchRelatedTask(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception ex)
            {
                // The business exception is sent first. SearchCompleted follows only when
                // SearchStarted had already gone out.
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

        private async Task SearchRelatedTask(SearchRelatedTaskToNative requestMessage)
        {
            List<string> taskIds = GetTaskIds(requestMessage);
            List<BaseDto> dtoList = GetTaskList(taskIds, requestMessage);
            await SendResponseMessage(dtoList, requestMessage);
        }

        private async Task SendResponseMessage(List<BaseDto> taskDtoList, SearchRelatedTaskToNative requestMessage)
        {
            // Nothing is sent for a null or empty list, so the requester then sees only the
            // started and completed notifications.
            if ((taskDtoList != null) && (taskDtoList.Any()))
            {
                List<List<BaseDto>> tasksPartList = taskDtoList.Split(HandlerSettings.ResultPerResponse);

                foreach (List<BaseDto> list in tasksPartList)
                {
                    SearchRelatedResponse responseMessage = new SearchRelatedResponse().InstantiateFrom<SearchRelatedTaskToNative, SearchRelatedResponse>(requestMessage);
                    responseMessage.Handler = this.GetType().FullName;
                    // Uses the correlation id header of the message being handled, so each part
                    // refers to the incoming request.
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
        }

        /// <summary>
        /// Each non-empty ObjectId is taken as a task id as it stands, and duplicates are kept. For
        /// example, ObjectIds "a", "", "a" give ["a", "a"], which the IN query treats as one id.
        /// </summary>
        private List<string> GetTaskIds(SearchRelatedTaskToNative requestMessage)
        {
            List<string> taskIds = new List<string>();
            if ((requestMessage.SearchRelatedObjectList != null) && (requestMessage.SearchRelatedObjectList.Count > 0))
            {
                foreach (SearchRelatedObject searchRelatedObject in requestMessage.SearchRelatedObjectList)
                {
                    if (!string.IsNullOrEmpty(searchRelatedObject.ObjectId))
                    {
                        taskIds.Add(searchRelatedObject.ObjectId);
                    }
                }
            }
            return taskIds;
        }

        private List<BaseDto> GetTaskList(List<string> taksIdList, SearchRelatedTaskToNative requestMessage)
        {
            List<BaseDto> taskList = new List<BaseDto>();

            // An empty id list skips the database and returns an empty list.
            if ((taksIdList != null) && (taksIdList.Count > 0))
            {
                TaskAuthorization taskAuthorization = new TaskAuthorization(requestMessage);

                using (PersistenceManager pm = new PersistenceManager())
                {
                    using (IPersistenceManager cdrPm = pm.CdrPersistenceManager())
                    {
                        // HandlerSettings.ShowClosedTaskWithContactHistory widens the
                        // CurrentStatus filter from two codes to five. With the setting off, only
                        // codes 1 and 7 qualify.
                        string queryString = HandlerSettings.ShowClosedTaskWithContactHistory ?
                            "select cn from Dorneno.Kcs.Tasks.Entities.Task cn where cn.Id in (:TaskIds) and (cn.CurrentStatus = 1 or cn.CurrentStatus = 7 or cn.CurrentStatus = 4 or cn.CurrentStatus = 5 or cn.CurrentStatus = 6)" :
                            "select cn from Dorneno.Kcs.Tasks.Entities.Task cn where cn.Id in (:TaskIds) and (cn.CurrentStatus = 1 or cn.CurrentStatus = 7)";

                        var query = cdrPm.Session.CreateQuery(queryString);
                        query.SetTimeout(-1);
                        query.SetParameterList("TaskIds", taksIdList);
                        IList<Entities.Task> taskIdList = query.List<Entities.Task>();
                        if (taskIdList != null && taskIdList.Count > 0)
                        {
                            List<string> nnpIdList = Global.GetNNPIdListByRole(requestMessage.RoleId);
                            foreach (Entities.Task crkTask in taskIdList)
                            {
                                var taskDto = Dorneno.Kcs.Tasks.Entities.Task.ToDto(crkTask);

                                taskDto.TaskHistoryList = TaskHistory.ToDto(crkTask.TaskHistoryList);
                                taskDto.TaskHistoryList.Sort(Global.CompareHistoryByDate);
                                // After sorting with Global.CompareHistoryByDate, the first
                                // history entry's handlers become the current handlers. Unlike the
                                // entity search, this handler leaves the history and child lists
                                // on the DTO.
                                if (taskDto.TaskHistoryList.Count > 0)
                                {
                                    taskDto.CurrentHandlerList = taskDto.TaskHistoryList[0].TaskHandlerList;
                                }

                                taskDto.ObjectSource = this.GetType().Namespace;
                                taskDto.Partial = true;

                                // True for Handled, OUTBOUND_NEGATIVE and OUTBOUND_POSITIVE; every
                                // other status gives false.
                                taskDto.IsClosed = taskDto.CurrentStatus == TaskStatus.Handled ||
                                    taskDto.CurrentStatus == TaskStatus.OUTBOUND_NEGATIVE ||
                                    taskDto.CurrentStatus == TaskStatus.OUTBOUND_POSITIVE;

                                // Single throws unless exactly one View entry exists for the task
                                // type, which sends the request to Handle's catch. A task whose
                                // View right is false is dropped.
                                if (taskAuthorization.RightsDictionary[taskDto.TaskType].Single(x => x.Key == OperationType.View).Value)
                                {
                                    // A confidential task created by another user is kept only if
                                    // the requesting user is among its current handlers.
                                    if (taskDto.IsConfidential && taskDto.CreatedById != requestMessage.UserId)
                                    {
                                        if (!taskDto.CurrentHandlerList.Any())
                                            continue;

                                        // Skip when the user is not a designated handler
                                        if (!(taskDto.CurrentHandlerList.Where((TaskHandlerDto handler) => handler.HandlerId == requestMessage.UserId).Any()))
                                            continue;
                                    }

                                    Global.CheckDueDateExpiration(taskDto);
                                    // Full view keeps the DTO as it is. Otherwise local group
                                    // privileges are loaded for this task, and GetTaskAccessLevel
                                    // decides.
                                    if (taskAuthorization.CanViewCompletely(taskDto, requestMessage.UserId, requestMessage.SessionId, nnpIdList, requestMessage.RoleId))
                                    {
                                        taskList.Add(taskDto);
                                    }
                                    else
                                    {
                                        //Fetch Local group list
                                        List<LocalGroupPrivilege> localGroupList = TaskAuthorization.GetLocalGroupViewPrivilegeList(requestMessage.UserId);

                                        string result = taskAuthorization.GetTaskAccessLevel(taskDto, localGroupList);
                                        // "2" or an empty string drops the task. "1" swaps in a
                                        // ToPrivateDto copy limited by the user's private field
                                        // list, and any other value keeps the full DTO.
                                        if ((result == "2") || (result == String.Empty))
                                            continue;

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
            return taskList;
        }
        private async Task SendSearchStartedNotification(SearchRelatedTaskToNative requestMessage)
        {
            SearchStarted message = new SearchStarted()
            {
                Handler = this.GetType().FullName,
                ContentType = EntityFqdn.Task,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"],
                UniqueId = requestMessage.UniqueId
            };

            var searchStarted = message.InstantiateFrom<SearchRelatedTaskToNative, SearchStarted>(requestMessage);
            // The flag is set before sending, so a failed send still lets Handle's catch send
            // SearchCompleted.
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(this.Bus, requestMessage.ReturnAddress, searchStarted);
        }

        private async Task SendSearchCompletedNotification(SearchRelatedTaskToNative requestMessage)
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

                var searchComplted = message.InstantiateFrom<SearchRelatedTaskToNative, SearchCompleted>(requestMessage);
                // Clearing the flag before the send keeps Handle's catch from sending a second
                // SearchCompleted if this send fails.
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(this.Bus, requestMessage.ReturnAddress, searchComplted);
            }
        }
        #endregion

    }

}
