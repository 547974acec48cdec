/*
 * Handles a request for the tasks related to a list of objects, answering the request's return
 * address with a started notification, at most one result message and a completed notification.
 * Handle drives the sequence. GetTaskList opens a connection for the requesting logon, fetches
 * every task item with an empty filter, and keeps only the tasks whose Id matches one of the
 * request's ObjectIds. The started and completed notifications share the
 * isSearchStartedMessageSent field, so a completed notification goes out only after a started one.
 * Any exception is logged and reported back to the same return address.
 */
using Dorneno.Kcs.Core;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.SupportClasses.VelviVia;
using VelviViaService = Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService;
using Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService;
using Task = System.Threading.Tasks.Task;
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
    public class SearchRelatedTaskToNativeHandler : IHandleMessages<SearchRelatedTaskToNative>
    {
        #region Constructor

        //Initialise the Necessary properties
        public SearchRelatedTaskToNativeHandler(IBus bus)
        {
            _bus = bus;
            this._logger = LogManager.GetLogger(typeof(SearchRelatedTaskToNativeHandler));
        }
        #endregion 
        #region Private variables

        private readonly IBus _bus;

        private ILog _logger;

        /// <summary>
        /// Set to true just before the started notification is sent and reset to false when the
        /// completed one is built, so each started notification is paired with at most one
        /// completed notification, including on the error path.
        /// </summary>
        private bool isSearchStartedMessageSent;

        /// <summary>
        /// VelviVia Client
        /// </summary>
        public VelviViaService.IEntityServiceChannel VelviViaClient;

        #endregion 
        #region Properties

        /// <summary>
        /// Rebus Bus
        /// </summary>
        public IBus Bus
        {
            get { return _bus; }
        }
        #endregion
        #region Public Methods

        /// <summary>
        /// This Method handles the Search request from FileNet related task from NOXA
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public async Task Handle(SearchRelatedTaskToNative message)
        {
            try
            {
                // A null or empty SearchRelatedObjectList makes the handler return without sending
                // anything, not even the started or completed notifications.
                if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Any())
                {
                    // The order matters: the started notification sets the flag that
                    // SendSearchCompletedNotification checks, so calling the search or the
                    // completion first would drop the completed notification.
                    await SendSearchStartedNotification(message);
                    await this.SearchRelatedTask(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
                // The exception message and the closing notification go to the request's own
                // ReturnAddress, the same place as the normal results.
                if (Bus != null)
                {
                    var busException = ExceptionTransmitter.GetMessageUsingException<TaskBusinessExceptionMessage>(message, exception);
                    await AldevikBus.Send(Bus, message.ReturnAddress, busException);
                    // If the failure happened before the started notification set its flag, no
                    // completed notification is sent here. If the flag is already set, for example
                    // because the started send itself threw after setting it, the completed
                    // notification still goes out.
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// This method searches properties for task entity
        /// </summary>
        /// <param name="requestMessage"></param>
        private async Task SearchRelatedTask(SearchRelatedTaskToNative requestMessage)
        {
            var taskDtoList = this.GetTaskList(requestMessage);
            // When nothing matched, no result message is sent at all, and the caller only receives
            // the started and completed notifications.
            if (taskDtoList != null && taskDtoList.Count > 0)
            {
                await this.SendResponseMessage(taskDtoList, requestMessage);
            }
        }

        /// <summary>
        /// This method gets all the task list
        /// </summary>
        /// <param name="requestMessage">requestMessage</param>
        /// <returns>search result</returns>
        private List<BaseDto> GetTaskList(SearchRelatedTaskToNative requestMessage)
        {
            List<BaseDto> resultList = new List<BaseDto>();
            List<TaskDto> taskDtoList = new List<TaskDto>();

            //Create connection with VelviVia
            ConnectServiceConnection connectionManager = new ConnectServiceConnection(requestMessage.LogOnName, HandlerSettings.ConnectPassword, HandlerSettings.ConnectSystemCode, HandlerSettings.ConnectUrl, VelviViaClient, null, HandlerSettings.EnableHttpsOffloading, HandlerSettings.ConnectViaUrl);
            // The connection is built from the requesting logon name plus fixed handler settings.
            // The public VelviViaClient field is passed in as the existing client, and the code
            // reads the resulting client back from connectionManager.VelviViaClient.
            connectionManager.InitConnection();
            if (connectionManager != null && connectionManager.VelviViaClient != null)
            {
                // Every task item visible to the logon is fetched with an empty Filter, and the
                // matching against requested ids is done in memory afterwards.
                taskDtoList = connectionManager.GetItems<TaskDto>(requestMessage.LogOnName, new Filter());
                if (taskDtoList != null && taskDtoList.Count > 0)
                {
                    List<string> taskIdList = this.GetTaskIds(requestMessage);
                    if (taskIdList != null && taskIdList.Count > 0)
                    {
                        // resultList stays empty unless a client was obtained, at least one task
                        // came back and at least one usable id was requested.
                        resultList = this.FilterTaskListByTaskIds(taskDtoList, taskIdList, requestMessage);
                    }
                }
            }
            return resultList;
        }

        /// <summary>
        /// This method filter the task list by task id
        /// </summary>
        /// <param name="taskDtoList">taskDtoList</param>
        /// <param name="taskIdList">Id List</param>
        /// <param name="requestMessage">requestMessage</param>
        /// <returns></returns>
        private List<BaseDto> FilterTaskListByTaskIds(List<TaskDto> taskDtoList, List<string> taskIdList, SearchRelatedTaskToNative requestMessage)
        {
            List<BaseDto> resultList = new List<BaseDto>();
            List<TaskDto> filteredTaskList = new List<TaskDto>();
            if (taskDtoList != null && taskDtoList.Count > 0 && taskIdList != null && taskIdList.Count > 0)
            {
                // Results follow the order of the requested ids, not the order returned by the
                // service. An id listed twice in the request adds its tasks twice, because
                // Distinct below only removes duplicates within one id's own matches.
                foreach (string taskId in taskIdList)
                {
                    //Filter the task list by Task Id
                    filteredTaskList = taskDtoList.Where(delegate(TaskDto t)
                    {
                        // string.Compare with no options is case-sensitive, so an Id differing
                        // only in letter case does not match. An empty requested id matches no
                        // task.
                        return !string.IsNullOrEmpty(taskId) && string.Compare(t.Id, taskId) == 0;
                    }).ToList();

                    if (filteredTaskList != null && filteredTaskList.Count > 0)
                    {
                        // Each id's matches are enriched with task details for the logon before
                        // being added. For example, ids A and B against tasks A, B and C give the
                        // detailed A followed by the detailed B.
                        filteredTaskList = VelviViaHelper.SetTaskDetailsList(filteredTaskList, requestMessage.LogOnName);
                        resultList.AddRange(filteredTaskList.Distinct().ToList());
                    }
                }
            }
            return resultList;
        }

        /// <summary>
        /// This method Gets the list of Ids 
        /// </summary>
        /// <param name="requestMessage">requestMessage</param>
        /// <returns>Task</returns>
        private List<string> GetTaskIds(SearchRelatedTaskToNative requestMessage)
        {
            List<string> taskIdList = new List<string>();
            if (requestMessage.SearchRelatedObjectList != null && requestMessage.SearchRelatedObjectList.Count > 0)
            {
                foreach (var searchRelatedObject in requestMessage.SearchRelatedObjectList)
                {
                    // Null entries and entries with a null or empty ObjectId are skipped.
                    // Duplicate ids are kept, which leads to the repeats described in
                    // FilterTaskListByTaskIds.
                    if (searchRelatedObject != null && !string.IsNullOrEmpty(searchRelatedObject.ObjectId))
                    {
                        taskIdList.Add(searchRelatedObject.ObjectId);
                    }
                }
            }
            return taskIdList;
        }

        /// <summary>
        /// Sends Response Message
        /// </summary>
        /// <param name="taskDtoList">DTO count</param>
        /// <param name="requestMessage">requestMessage</param>
        private async Task SendResponseMessage(List<BaseDto> taskDtoList, SearchRelatedTaskToNative requestMessage)
        {
            // Fields shared with the request are copied first, and the explicit assignments that
            // follow then set the response's own values.
            var responseMessage = new SearchRelatedResponse().InstantiateFrom<SearchRelatedTaskToNative, SearchRelatedResponse>(requestMessage);
            responseMessage.Handler = this.GetType().FullName;
            // The correlation id is read from the headers of the message currently being handled,
            // so this must run inside the Rebus handling context of Handle.
            responseMessage.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
            responseMessage.SessionId = requestMessage.SessionId;
            responseMessage.UniqueId = requestMessage.UniqueId;
            responseMessage.DtoList = taskDtoList;
            responseMessage.UserId = requestMessage.UserId;
            responseMessage.UICulture = requestMessage.UICulture;
            responseMessage.ResponseEntityType = EntityFqdn.Task;
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, responseMessage);

        }

        /// <summary>
        /// Sends Search started notification
        /// </summary>
        /// <param name="requestMessage">requestMessage</param>
        private async Task SendSearchStartedNotification(SearchRelatedTaskToNative requestMessage)
        {
            SearchStarted notificationMessage = new SearchStarted
            {
                Handler = this.GetType().FullName,
                ContentType = EntityFqdn.Task,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                UniqueId = requestMessage.UniqueId
            };

            var notifyMsg = notificationMessage.InstantiateFrom<SearchRelatedTaskToNative, SearchStarted>(requestMessage);
            // The flag is set before the send is awaited, so a send that throws still leaves it
            // set and the catch in Handle sends the completed notification.
            this.isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, notifyMsg);
        }

        /// <summary>
        /// Send Search completed notification
        /// </summary>
        /// <param name="requestMessage">requestMessage</param>
        private async Task SendSearchCompletedNotification(SearchRelatedTaskToNative requestMessage)
        {
            // Without a prior started notification this method sends nothing. Resetting the flag
            // makes a second call, such as the one in the catch block after the normal completion,
            // a no-op.
            if (this.isSearchStartedMessageSent)
            {
                SearchCompleted notificationMessage = new SearchCompleted
                {
                    Handler = this.GetType().FullName,
                    ContentType = EntityFqdn.Task,
                    MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                    UniqueId = requestMessage.UniqueId
                };
                var notifyMsg = notificationMessage.InstantiateFrom<SearchRelatedTaskToNative, SearchCompleted>(requestMessage);
                this.isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, notifyMsg);
            }
        }
        #endregion
    }
}
