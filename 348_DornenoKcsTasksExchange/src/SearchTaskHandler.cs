/*
 * Handles a task search request that arrives on the Rebus bus. It fetches the user's Exchange
 * tasks, narrows them by the request's search criteria and sends the result back to the TASK hub
 * queue. Around that work it replies with a search-started notice and a search-completed notice,
 * in that order. If any step throws, the error is logged, and when a bus is present the requester
 * gets an exception message, an empty result list and a completed notice. Every outgoing message
 * takes its MessageId from the Rebus correlation-id header of the message being handled.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Tasks.Exchange;
using Dorneno.Kcs.Tasks.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Tasks.Exchange
{
    public class SearchTaskHandler : IHandleMessages<SearchTaskRequest>
    {
        /// <summary>
        /// Receives debug progress from the search and every exception caught in Handle.
        /// </summary>
        ILog _logger;

        /// <summary>
        /// Handle checks this for null; without a bus a failure is only logged, and no exception,
        /// empty response or completed notice is sent.
        /// </summary>
        readonly IBus _bus;
        public SearchTaskHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchTaskHandler));
        }
        /// <summary>
        /// Runs started notice, search and completed notice in sequence, so the requester sees the
        /// started notice first and then the task response before the completed notice, unless a
        /// step fails.
        /// </summary>
        public async Task Handle(SearchTaskRequest message)
        {
            try
            {
                await SendSearchStartedNotification(message);
                // Synchronous; the task response is sent from inside this call, before the
                // completed notice below.
                this.SearchTask(message);
                await SendSearchCompletedNotification(message);                
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                if (_bus != null)
                {
                    // A BusinessException keeps its own ExceptionId; any other exception is
                    // reported under the fixed id BE15000.
                    if (ex is BusinessException)
                    {
                        await SendBusinessExceptionMessage(message, ex, (ex as BusinessException).ExceptionId);
                    }
                    else
                    {
                        await SendBusinessExceptionMessage(message, ex, "BE15000");
                    }
                    // Sends an empty list so the requester still receives a response after a
                    // failure. If the failure came after SearchTask had sent its response, this is
                    // a second response.
                    await SendSearchTaskResponse(new List<TaskDto>(), message);
                    await SendSearchCompletedNotification(message);
                }               
            }

        }

        /// <summary>
        /// Fetches the Exchange tasks for the request's logon name, user and session, filters them
        /// with the request's SearchDto and sends the filtered list. The resource culture is set to
        /// the request's UI culture before the fetch.
        /// </summary>
        private void SearchTask(SearchTaskRequest searchTaskRequest)
        {
            _logger.Debug("Entered into Search Task Exchange Handler");

            SearchDto searchDto = searchTaskRequest.SearchDto;
            Resources.CultureLanguageId = searchTaskRequest.UICulture;

            ExchangeHelper exchangeApi = new ExchangeHelper();
            List<TaskDto> taskDtoList = exchangeApi.GetTaskList(searchTaskRequest.LogOnName, searchTaskRequest.UserId, searchTaskRequest.SessionId);
            taskDtoList = FilterTaskListByCriterias(taskDtoList, searchDto, searchTaskRequest);
            if (taskDtoList != null)
            {
                // The count is logged only for a non-null list.
                _logger.Debug("Number of Tasks found from Exchange : " + taskDtoList.Count.ToString());
            }
            // Blocks on the async send so that the response has gone out before Handle awaits the
            // completed notice.
            SendSearchTaskResponse(taskDtoList, searchTaskRequest).GetAwaiter().GetResult();          
        }
        #region Filtering 
        /// <summary>
        /// Applies string, date and numeric criteria in turn, each one narrowing the result of the
        /// last, so all criteria are combined with AND. Criteria with unrecognised names are
        /// ignored. The Handler criterion never filters tasks by their own data; it compares the
        /// requester's logon name and, on no match, empties the whole result. Returns an empty list
        /// when searchDto or taskDtoList is null or the list has no tasks.
        /// </summary>
        private List<TaskDto> FilterTaskListByCriterias(List<TaskDto> taskDtoList, SearchDto searchDto,SearchTaskRequest searchTaskRequest)
        {

            bool searchByHandler = false;
            bool isOtherSearchCriteriaExists = false;
            StringCompareType compareOperator = StringCompareType.Contains;
            string handlerCriteriaValue = "";
            List<TaskDto> filteredList = new List<TaskDto>();
            if (searchDto != null && taskDtoList != null && taskDtoList.Count > 0)
            {
                // With all four criteria lists null the tasks are returned unfiltered; the bool
                // criteria list is only checked here and never applied.
                if(searchDto.StringCriteriaList == null && searchDto.DateCriteriaList == null && searchDto.NumericCriteriaList == null && searchDto.BoolCriteriaList == null)
                {
                    filteredList = taskDtoList;
                }
                else
                {
                    filteredList = taskDtoList;
                    if (searchDto.StringCriteriaList != null && searchDto.StringCriteriaList.Count > 0)
                    {
                        foreach (StringCriteriaDto stringCriteria in searchDto.StringCriteriaList)
                        {
                            // Criterion names are compared after ToUpperInvariant, so any casing
                            // of the full property path matches.
                            switch (stringCriteria.Name.ToUpperInvariant())
                            {
                                case "DORNENO.KCS.TASKS.DTOS.TASKDTO.CUSTOMERQUESTION":
                                    isOtherSearchCriteriaExists = true;
                                    switch (stringCriteria.CompareType)
                                    {
                                        case StringCompareType.EqualsTo:
                                            // Tasks with a null or empty CustomerQuestion are
                                            // excluded by every compare type. All three
                                            // comparisons ignore case. A compare type not listed
                                            // here leaves the list unchanged.
                                            filteredList = filteredList.Where(t => !string.IsNullOrEmpty(t.CustomerQuestion)
                                                   && string.Compare(t.CustomerQuestion, stringCriteria.Value, StringComparison.OrdinalIgnoreCase) == 0).ToList();
                                            break;
                                        case StringCompareType.Contains:
                                            filteredList = filteredList.Where(t => !string.IsNullOrEmpty(t.CustomerQuestion)
                                                  && t.CustomerQuestion.Contains(stringCriteria.Value, StringComparison.OrdinalIgnoreCase)).ToList();
                                            break;
                                        case StringCompareType.StartsWith:
                                            filteredList = filteredList.Where(t => !string.IsNullOrEmpty(t.CustomerQuestion)
                                                 && t.CustomerQuestion.StartsWith(stringCriteria.Value, StringComparison.OrdinalIgnoreCase)).ToList();
                                            break;

                                    }
                                    break;
                                // Only recorded here and applied after all other criteria; if
                                // several Handler criteria are present, the last one's compare
                                // type and value win.
                                case "DORNENO.KCS.TASKS.DTOS.TASKDTO.HANDLER":
                                    searchByHandler = true;
                                    compareOperator = stringCriteria.CompareType;
                                    handlerCriteriaValue = stringCriteria.Value;
                                    break;
                            }
                        }
                    }
                    if (searchDto.DateCriteriaList != null && searchDto.DateCriteriaList.Count > 0)
                    {
                        foreach (DateCriteriaDto dateCriteria in searchDto.DateCriteriaList)
                        {
                            // A date criterion with a null Value is skipped entirely.
                            if (dateCriteria.Value != null)
                            {
                                switch (dateCriteria.Name.ToUpperInvariant())
                                {
                                    case "DORNENO.KCS.TASKS.DTOS.TASKDTO.CREATEDDATE":
                                        isOtherSearchCriteriaExists = true;
                                        switch (dateCriteria.CompareType)
                                        {
                                            case DateCompareType.EqualsTo:
                                                // Only the date parts are compared. For example, a
                                                // task created at 08:00 matches a criterion value of
                                                // 17:30 on the same day, and a task created the next
                                                // day does not.
                                                filteredList = filteredList.Where(t => t.CreatedDate != null
                                                  && t.CreatedDate.Value.Date == dateCriteria.Value.Value.Date).ToList();
                                                break;
                                            case DateCompareType.LessThan:
                                                filteredList = filteredList.Where(t => t.CreatedDate != null
                                                 && t.CreatedDate.Value.Date < dateCriteria.Value.Value.Date).ToList();
                                                break;
                                            case DateCompareType.GreaterThan:
                                                filteredList = filteredList.Where(t => t.CreatedDate != null
                                                && t.CreatedDate.Value.Date > dateCriteria.Value.Value.Date).ToList();
                                                break;
                                            case DateCompareType.LessThanEqualsTo:
                                                filteredList = filteredList.Where(t => t.CreatedDate != null
                                                 && t.CreatedDate.Value.Date <= dateCriteria.Value.Value.Date).ToList();
                                                break;
                                            case DateCompareType.GreaterThanEqualsTo:
                                                filteredList = filteredList.Where(t => t.CreatedDate != null
                                                && t.CreatedDate.Value.Date >= dateCriteria.Value.Value.Date).ToList();
                                                break;
                                            // Both ends are inclusive. If ToDate is null, no task
                                            // passes, so the result becomes empty.
                                            case DateCompareType.Between:
                                                filteredList = filteredList.Where(t => {
                                                    if (dateCriteria.ToDate != null)
                                                    {
                                                        return (t.CreatedDate != null
                                                               && t.CreatedDate.Value.Date >= dateCriteria.Value.Value.Date
                                                               && t.CreatedDate.Value.Date <= dateCriteria.ToDate.Value.Date);
                                                    }
                                                    else
                                                    {
                                                        return false;
                                                    }

                                                }).ToList();
                                                break;

                                        }
                                        break;
                                    // Same comparisons as for CreatedDate, applied to
                                    // RequiredCallbackDate; tasks without a callback date never
                                    // match.
                                    case "DORNENO.KCS.TASKS.DTOS.TASKDTO.REQUIREDCALLBACKDATE":
                                        isOtherSearchCriteriaExists = true;
                                        switch (dateCriteria.CompareType)
                                        {
                                            case DateCompareType.EqualsTo:
                                                filteredList = filteredList.Where(t => t.RequiredCallbackDate != null
                                                  && t.RequiredCallbackDate.Value.Date == dateCriteria.Value.Value.Date).ToList();
                                                break;
                                            case DateCompareType.LessThan:
                                                filteredList = filteredList.Where(t => t.RequiredCallbackDate != null
                                                 && t.RequiredCallbackDate.Value.Date < dateCriteria.Value.Value.Date).ToList();
                                                break;
                                            case DateCompareType.GreaterThan:
                                                filteredList = filteredList.Where(t => t.RequiredCallbackDate != null
                                                && t.RequiredCallbackDate.Value.Date > dateCriteria.Value.Value.Date).ToList();
                                                break;
                                            case DateCompareType.LessThanEqualsTo:
                                                filteredList = filteredList.Where(t => t.RequiredCallbackDate != null
                                                 && t.RequiredCallbackDate.Value.Date <= dateCriteria.Value.Value.Date).ToList();
                                                break;
                                            case DateCompareType.GreaterThanEqualsTo:
                                                filteredList = filteredList.Where(t => t.RequiredCallbackDate != null
                                                && t.RequiredCallbackDate.Value.Date >= dateCriteria.Value.Value.Date).ToList();
                                                break;
                                            case DateCompareType.Between:
                                                filteredList = filteredList.Where(t => {
                                                    if (dateCriteria.ToDate != null)
                                                    {
                                                        return (t.RequiredCallbackDate != null
                                                               && t.RequiredCallbackDate.Value.Date >= dateCriteria.Value.Value.Date
                                                               && t.RequiredCallbackDate.Value.Date <= dateCriteria.ToDate.Value.Date);
                                                    }
                                                    else
                                                    {
                                                        return false;
                                                    }

                                                }).ToList();
                                                break;

                                        }
                                        break;
                                }
                            }

                        }
                    }
                    if (searchDto.NumericCriteriaList != null && searchDto.NumericCriteriaList.Count > 0)
                    {
                        foreach (NumericCriteriaDto numCriteria in searchDto.NumericCriteriaList)
                        {
                            switch (numCriteria.Name.ToUpperInvariant())
                            {
                                case "DORNENO.KCS.TASKS.DTOS.TASKDTO.TASKTYPE":
                                    isOtherSearchCriteriaExists = true;
                                    // The numeric value is cast to TaskType and must equal it
                                    // exactly. For example, a value of 2 keeps only tasks whose
                                    // TaskType has the underlying value 2.
                                    filteredList = filteredList.Where(t =>  t.TaskType== (TaskType)numCriteria.Value).ToList();
                                    break;
                            }

                        }
                    }

                    // The match is against the requester's LogOnName, ignoring case. For example,
                    // with LogOnName "abc" and StartsWith "AB" the list is kept, but with value
                    // "x" it is emptied, whatever other criteria matched.
                    if (searchByHandler)
                    {
                        bool isMatchHandler = false;
                        switch (compareOperator)
                        {
                            case StringCompareType.EqualsTo:
                                if (string.Compare(searchTaskRequest.LogOnName, handlerCriteriaValue, StringComparison.OrdinalIgnoreCase) == 0)
                                {
                                    isMatchHandler = true;
                                }
                                break;
                            case StringCompareType.Contains:
                                if (searchTaskRequest.LogOnName.Contains(handlerCriteriaValue, StringComparison.OrdinalIgnoreCase))
                                {
                                    isMatchHandler = true;
                                }
                                break;
                            case StringCompareType.StartsWith:
                                if (searchTaskRequest.LogOnName.StartsWith(handlerCriteriaValue, StringComparison.OrdinalIgnoreCase))
                                {
                                    isMatchHandler = true;
                                }

                                break;
                        }
                        if (isMatchHandler)
                        {
                            // With no other criterion applied, filteredList still holds
                            // taskDtoList, so on a match the full task list is returned.
                            if (!isOtherSearchCriteriaExists)
                            {
                                filteredList = taskDtoList;
                            }
                        }
                        else
                        {
                            filteredList = new List<TaskDto>();
                        }
                    }

                }

            }
            // The same list instance as the input may be returned when no filter ran.
            return filteredList;
        }

        #endregion Filtering
        #region Notifications
        /// <summary>
        /// Sends the task list to the TASK hub queue rather than replying to the sender. It is used
        /// for both the normal result and the empty result after a failure.
        /// </summary>
        private async Task SendSearchTaskResponse(List<TaskDto> taskDtoList, Message message)
        {
            SearchTaskResponse searchTaskResponse = new SearchTaskResponse();
            // Reads MessageContext.Current, so this and the other notification methods only work
            // while a message is being handled; the indexer throws if the rbs2-corr-id header is
            // absent.
            searchTaskResponse.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
            searchTaskResponse.Handler = this.GetType().FullName;
            searchTaskResponse.TaskDtoList = taskDtoList;
            searchTaskResponse.SessionId = message.SessionId;
            searchTaskResponse.UniqueId = message.UniqueId;
            // The message that is sent is the one returned by InstantiateFrom with the incoming
            // request, not the instance filled in above.
            SearchTaskResponse searchTaskResponseCopyWithParameters = searchTaskResponse.InstantiateFrom(message);
            await AldevikBus.Send(_bus, HubQueueName.TASK, searchTaskResponseCopyWithParameters);
        }


        /// <summary>
        /// Replies to the sender of the request, with the content type marked as Task.
        /// </summary>
        private async Task SendSearchStartedNotification(Message message)
        {
            SearchStarted searchStarted = new SearchStarted();
            searchStarted.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
            searchStarted.Handler = this.GetType().FullName;
            searchStarted.ContentType = EntityFqdn.Task;
            searchStarted.UniqueId = message.UniqueId;
            SearchStarted searchStartedCopyWithParameters = searchStarted.InstantiateFrom(message);
            await AldevikBus.Reply(_bus, searchStartedCopyWithParameters);
        }

        /// <summary>
        /// Built the same way as the started notice. Handle sends it on success and after a handled
        /// failure.
        /// </summary>
        private async Task SendSearchCompletedNotification(Message message)
        {
            SearchCompleted searchCompleted = new SearchCompleted();
            searchCompleted.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
            searchCompleted.Handler = this.GetType().FullName;
            searchCompleted.ContentType = EntityFqdn.Task;
            searchCompleted.UniqueId = message.UniqueId;
            SearchCompleted searchCompletedCopyWithParameters = searchCompleted.InstantiateFrom(message);
            await AldevikBus.Reply(_bus, searchCompletedCopyWithParameters);
        }
        /// <summary>
        /// Wraps the caught exception in a new BusinessException under the given id and the
        /// request's UI culture. It sends the exception as a DTO to the TASK hub queue along with
        /// the request's UniqueId.
        /// </summary>
        private async Task SendBusinessExceptionMessage(SearchTaskRequest message, Exception ex, string exceptionId)
        {
            TaskBusinessExceptionMessage taskBusinessExceptionMessage = new TaskBusinessExceptionMessage();
            taskBusinessExceptionMessage.UICulture = message.UICulture;
            taskBusinessExceptionMessage.UniqueId = message.UniqueId;
            taskBusinessExceptionMessage.ExceptionDetails = BusinessException.ToDto(new BusinessException(exceptionId, ex) { UICulture = message.UICulture });
            await AldevikBus.Send(_bus, HubQueueName.TASK, taskBusinessExceptionMessage);
        }
        #endregion
    }
}
