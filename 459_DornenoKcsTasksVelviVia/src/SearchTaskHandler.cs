/*
 * Handles a task search request. It sets the resource culture from the request, replies with a
 * started notification, fetches the tasks for the requesting logon and user, and sends them to the
 * TASK hub queue in one or more response messages. It then replies with a completed notification.
 * On failure, the exception message and an empty response go to the TASK queue, and a completed
 * notification is replied. GetFilterMyTaskFilter and FilterByOtherCriterias build an assignee
 * filter and narrow a task list in memory; the search path shown calls neither.
 */
using Dorneno.Kcs.Core;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SupportClasses.VelviVia;
using VelviViaService = Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Tasks.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Tasks.VelviVia
{
    /// <summary>
    /// This component will handle the search tasks message. When the message arrives the component will start
    /// searching tasks.
    /// </summary>
    public class SearchTaskHandler : IHandleMessages<SearchTaskRequest>
    {
        private ILog _logger;

        //velvivia client
        private readonly SupportClasses.VelviVia.VelviViaService.IEntityServiceChannel _velviViaClient;

        /// <summary>
        /// to send message
        /// </summary>
        private readonly IBus _bus;

        /// <summary>
        /// set the bus
        /// </summary>
        /// <param name="bus">set the service bus</param>
        public SearchTaskHandler(IBus bus)
        {
            _bus = bus;
            // The client starts as null and is handed to each new ConnectServiceConnection, so
            // SearchTask takes the client it actually uses from the connection after
            // InitConnection.
            _velviViaClient = null;
            _logger = LogManager.GetLogger(typeof(SearchTaskHandler));
        }

        /// <summary>
        /// This method handles the SearchTask request.
        /// </summary>
        /// <param name="message">search task request message</param>
        public async Task Handle(SearchTaskRequest message)
        {
            // The send calls in this block are awaited, so they are sent in order before Handle
            // returns. A send failure is logged by AldevikBus and does not reach this catch.
            try
            {
                // The culture comes from the request and is stored in a shared static, so
                // resources looked up later in this handling use the requester's UI culture.
                Dorneno.Kcs.Core.Resources.Resources.CultureLanguageId = message.UICulture;
                await SendSearchStartedNotification(message);
                await SearchTask(message);
                await SendSearchCompletedNotification(message);
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
                if (_bus != null)
                {
                    var busException = ExceptionTransmitter.GetMessageUsingException<TaskBusinessExceptionMessage>(message, exception);
                    // Unlike the notifications, which are replies to the sender, the exception
                    // message goes to the TASK hub queue.
                    await AldevikBus.Send(_bus,HubQueueName.TASK, busException);
                    var taskDtoList = new List<TaskDto>();
                    // An empty response is sent so the receiver still gets a result message on the
                    // failure path. The completed notification is sent without checking whether
                    // the started one went out.
                    await SendSearchTaskResponse(taskDtoList, message);
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        private async Task SearchTask(SearchTaskRequest searchTaskRequest)
        {
            var taskDtoList = new List<TaskDto>();
            Dorneno.Kcs.Core.Resources.Resources.CultureLanguageId = searchTaskRequest.UICulture;

            // The same logon name and handler settings are used as in the related-task handler. If
            // InitConnection leaves no client, SearchTask sends no response and Handle still
            // replies with the completed notification.
            var connectionManager = new ConnectServiceConnection(searchTaskRequest.LogOnName, HandlerSettings.ConnectPassword, HandlerSettings.ConnectSystemCode, HandlerSettings.ConnectUrl, _velviViaClient, null, HandlerSettings.EnableHttpsOffloading, HandlerSettings.ConnectViaUrl);
            connectionManager.InitConnection();
            if (connectionManager.VelviViaClient != null)
            {
                // Without a logon name the task list stays empty and no response message is sent
                // on the success path.
                if (!string.IsNullOrEmpty(searchTaskRequest.LogOnName))
                {
                    taskDtoList = VelviViaHelper.GetTasks(connectionManager.VelviViaClient, searchTaskRequest.LogOnName, searchTaskRequest.UserId);
                }
                
                if (taskDtoList.Any())
                {
                    // When ResultPerResponse is positive, results are split into chunks of that
                    // size. For example, 25 tasks with a size of 10 are sent as messages of 10, 10
                    // and 5 tasks, while exactly 20 tasks give two messages and no trailing one.
                    if (HandlerSettings.ResultPerResponse > 0)
                    {
                        var tempTaskDtoList = new List<TaskDto>();
                        foreach (var taskDto in taskDtoList)
                        {
                            tempTaskDtoList.Add(taskDto);
                            if (tempTaskDtoList.Count == HandlerSettings.ResultPerResponse)
                            {
                                await SendSearchTaskResponse(tempTaskDtoList, searchTaskRequest);
                                // A new list is started rather than clearing the old one, because
                                // the old list object is the one held by the response just built.
                                tempTaskDtoList = new List<TaskDto>();
                            }
                        }
                        if (tempTaskDtoList.Count > 0)
                        {
                            await SendSearchTaskResponse(tempTaskDtoList, searchTaskRequest);
                        }
                    }
                    else
                    {
                        // A zero or negative ResultPerResponse sends all tasks in a single
                        // response.
                        await SendSearchTaskResponse(taskDtoList, searchTaskRequest);
                    }
                }
            }
        }

        /// <summary>
        /// This method gets the filters for my task list
        /// </summary>
        /// <param name="taskMessage">Task SearchMessage</param>
        /// <returns>Returns assignee and department filter</returns>
        private VelviViaService.Filter GetFilterMyTaskFilter(SearchTaskRequest taskMessage)
        {
            var assignedUserList = new List<string>();
            var filter = new VelviViaService.Filter();
            var filterConditions = new List<VelviViaService.FilterCondition>();
            // An ApplySearchRecordLimit of -1 means no limit, and the filter's record range is
            // left unset. Any other value limits the range to records 0 through that value.
            if (HandlerSettings.ApplySearchRecordLimit != -1)
            {
                filter.StartRecord = 0;
                filter.EndRecord = HandlerSettings.ApplySearchRecordLimit;
            }
            _logger.Debug("Getting My Task list");
            assignedUserList.Add(taskMessage.UserId);
            // The user's department is added as a second assignee when one is found, so tasks
            // assigned to either the user or the department match.
            var assignedDepartmentId = Global.GetDepartmentIdOfEmployee(taskMessage.UserId);
            if (!string.IsNullOrEmpty(assignedDepartmentId))
            {
                assignedUserList.Add(assignedDepartmentId);
            }
            _logger.Debug("[Filter] Handler: {0}");
            // The helper builds the conditions for the id list joined with OR, and they are copied
            // one by one into the filter's condition list.
            var assignedUserIdListFilterCondition = ServiceHelper.GetFilterOnIdListWithOrAsNextOperator(assignedUserList);
            foreach (VelviViaService.FilterCondition filterCondition in assignedUserIdListFilterCondition.FilterConditions)
            {
                filterConditions.Add(filterCondition);
            }
            filter.FilterConditions = filterConditions.ToList<object>();
            return filter;
        }

        /// <summary>
        /// This method filters the task list by other criterias
        /// </summary>
        /// <param name="taskDtoList">task list</param>
        /// <param name="searchDto">searchDto</param>
        /// <returns>result list</returns>
        private List<TaskDto> FilterByOtherCriterias(List<TaskDto> taskDtoList, SearchDto searchDto)
        {
            // If taskDtoList is null or empty, or searchDto is null, the input list itself is
            // returned unchanged. Otherwise each criterion that applies narrows the previous
            // result, so several criteria combine as AND.
            List<TaskDto> resultList = taskDtoList;
            if (taskDtoList != null && taskDtoList.Count > 0 && searchDto != null)
            {
                if (searchDto.DateCriteriaList != null && searchDto.DateCriteriaList.Count > 0)
                {
                    foreach (var dateCriteria in searchDto.DateCriteriaList)
                    {
                        // Criterion names are compared after upper-casing, so the match is
                        // case-insensitive. Date criteria for any other property are ignored, and
                        // so is an unlisted CompareType.
                        if (dateCriteria.Name.ToUpperInvariant() == "DORNENO.KCS.TASKS.DTOS.TASKDTO.CREATEDDATE")
                        {
                            switch (dateCriteria.CompareType)
                            {
                                case DateCompareType.Equal:
                                    var dateCriteriaEqual = dateCriteria;
                                    resultList = resultList.Where(delegate (TaskDto t)
                                    {
                                        // Only the calendar date is compared, ignoring the time of
                                        // day. A task without CreatedDate, or a criterion without
                                        // a Value, is excluded by every date comparison.
                                        return dateCriteriaEqual.Value.HasValue && t.CreatedDate.HasValue && t.CreatedDate.Value.Date == dateCriteriaEqual.Value.Value.Date;
                                    }).ToList();
                                    break;
                                case DateCompareType.LessThan:
                                    var dateCriteriaLessThan = dateCriteria;
                                    resultList = resultList.Where(delegate (TaskDto t)
                                    {
                                        return dateCriteriaLessThan.Value.HasValue && t.CreatedDate.HasValue && t.CreatedDate.Value.Date < dateCriteriaLessThan.Value.Value.Date;
                                    }).ToList();
                                    break;
                                case DateCompareType.GreaterThan:
                                    var valueCriteria = dateCriteria;
                                    resultList = resultList.Where(delegate (TaskDto t)
                                    {
                                        return valueCriteria.Value.HasValue && t.CreatedDate.HasValue && t.CreatedDate.Value.Date > valueCriteria.Value.Value.Date;
                                    }).ToList();
                                    break;
                                case DateCompareType.LessThanEqualsTo:
                                    var dateCriteriaLessThanEqual = dateCriteria;
                                    resultList = resultList.Where(delegate (TaskDto t)
                                    {
                                        return dateCriteriaLessThanEqual.Value.HasValue && t.CreatedDate.HasValue && t.CreatedDate.Value.Date <= dateCriteriaLessThanEqual.Value.Value.Date;
                                    }).ToList();
                                    break;
                                case DateCompareType.GreaterThanEqualsTo:
                                    var dateCriteriaGreaterThanEqual = dateCriteria;
                                    resultList = resultList.Where(delegate (TaskDto t)
                                    {
                                        return dateCriteriaGreaterThanEqual.Value.HasValue && t.CreatedDate.HasValue && t.CreatedDate.Value.Date >= dateCriteriaGreaterThanEqual.Value.Value.Date;
                                    }).ToList();
                                    break;
                                case DateCompareType.Between:
                                    var dateCriteriaBetween = dateCriteria;
                                    resultList = resultList.Where(delegate (TaskDto t)
                                    {
                                        // Both ends are inclusive and both Value and ToDate are
                                        // required. A task created late on the ToDate day is kept,
                                        // because only the date part is compared.
                                        return dateCriteriaBetween.ToDate.HasValue && dateCriteriaBetween.Value.HasValue && t.CreatedDate.HasValue && t.CreatedDate.Value.Date >= dateCriteriaBetween.Value.Value.Date && t.CreatedDate.Value.Date <= dateCriteriaBetween.ToDate.Value.Date;
                                    }).ToList();
                                    break;
                            }
                        }
                    }
                }

                if (searchDto.NumericCriteriaList != null && searchDto.NumericCriteriaList.Count > 0)
                {
                    foreach (var numericCriteria in searchDto.NumericCriteriaList)
                    {
                        if (numericCriteria.Name.ToUpperInvariant() == "DORNENO.KCS.TASKS.DTOS.TASKDTO.TASKTYPE")
                        {
                            var numericCriteriaTaskType = numericCriteria;
                            resultList = resultList.Where(delegate (TaskDto t)
                            {
                                // TaskType and the criterion value are both compared as ints, so
                                // the numeric criterion selects one task type by its underlying
                                // value.
                                return (int)t.TaskType == (int)numericCriteriaTaskType.Value;
                            }).ToList();
                        }
                    }
                }
            }
            return resultList;
        }
        
        /// <summary>
        /// This method will send a search task response message to Noxa.
        /// </summary>
        /// <param name="taskDtoList">a list of tasks</param>
        /// <param name="message">Search task request message</param>
        private async Task SendSearchTaskResponse(List<TaskDto> taskDtoList, Message message)
        {
            // The correlation id comes from the message being handled, so this must run inside
            // Handle's Rebus context.
            var responseMessage = new SearchTaskResponse
            {
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                Handler = GetType().FullName,
                SessionId = message.SessionId,
                TaskDtoList = taskDtoList,
                UniqueId = message.UniqueId
            };

            // The message is typed as the base Message, so the same sender serves the request on
            // both the normal path and the error path.
            var notifyMsg = responseMessage.InstantiateFrom<Message, SearchTaskResponse>(message);
            await AldevikBus.Send(_bus,HubQueueName.TASK, notifyMsg);
        }

        /// <summary>
        /// Send the started notification to Noxa
        /// </summary>
        /// <param name="message">original message</param>
        private async Task SendSearchStartedNotification(Message message)
        {
            var notificationMessage = new SearchStarted()
            {
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                Handler = GetType().FullName,
                ContentType = EntityFqdn.Task,
                UniqueId = message.UniqueId
            };

            var notifyMsg = notificationMessage.InstantiateFrom<Message, SearchStarted>(message);
            // The notifications are sent with Reply, which goes back to the sender of the request,
            // while result messages are sent to the TASK hub queue.
            await AldevikBus.Reply(_bus, notifyMsg);
        }

        /// <summary>
        /// Send the completed notification to Noxa
        /// </summary>
        /// <param name="message">original message</param>
        private async Task SendSearchCompletedNotification(Message message)
        {
            var notificationMessage = new SearchCompleted()
            {
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                Handler = GetType().FullName,
                ContentType = EntityFqdn.Task,
                UniqueId = message.UniqueId
            };

            var notifyMsg = notificationMessage.InstantiateFrom<Message, SearchCompleted>(message);
            await AldevikBus.Reply(_bus, notifyMsg);
        }
    }
}
