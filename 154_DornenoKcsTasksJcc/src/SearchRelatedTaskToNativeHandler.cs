/*
 * Handles a request carrying a list of search objects and collects appointment details for the
 * objects whose source names Jcc. Each qualifying id is looked up in turn through JccClient, and
 * the appointments found are gathered into one SearchRelatedResponse. That reply is sent between a
 * search-started and a search-completed notice on the TASK hub queue. The instance flag
 * isSearchStartedMessageSent ensures that a completed notice only follows a started notice that
 * was sent. Failures are logged and, when a bus is available, reported as a
 * TaskBusinessExceptionMessage followed by the completed notice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Tasks.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;

namespace Dorneno.Kcs.Tasks.Jcc
{
    /// <summary>
    /// This handler fetches appointment details from task entity links and sends <c>SearchCompleted</c> message.
    /// </summary>
    public class SearchRelatedTaskToNativeHandler : IHandleMessages<SearchRelatedTaskToNative>
    {
        private readonly IBus _bus;
        private ILog _logger;
        /// <summary>
        /// Raised just before the started notice is sent and cleared just before the completed
        /// notice is sent. The catch block in Handle depends on it, so a completed notice is sent
        /// once per started notice and never without one.
        /// </summary>
        private bool isSearchStartedMessageSent = false;
        /// <summary>
        /// Injected bus
        /// </summary>
        public IBus Bus { get { return _bus; } }

        public SearchRelatedTaskToNativeHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedTaskToNativeHandler));

        }

        /// <summary>
        /// This method will use to fetch appointment details from entity links and send <c>SearchCompleted</c> message.
        /// </summary>
        /// <param name="message"><see cref="SearchRelatedTaskToNative"/></param>
        /// <returns>Task</returns>
        public async Task Handle(SearchRelatedTaskToNative message)
        {
            try
            {
                _logger.Debug(">> SearchRelatedTaskToNative");

                // A null or empty list gets no notices and no response; only the debug logs are
                // written.
                if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Count > 0)
                {                       
                        // Started must be sent first so the flag is set, and completed must be
                        // sent after the response so that it follows the results.
                        await SendSearchStartedNotification(message);

                        await SearchRelatedTask(message);

                        await SendSearchCompletedNotification(message);                                                         
                }               

                _logger.Debug("<< SearchRelatedTaskToNative");
            }
            catch (Exception ex)
            {
                _logger.Error(ex);

                // With no bus nothing can be reported, so the exception is only logged and Handle
                // returns normally.
                if (Bus != null)
                {
                    var businessException = ExceptionTransmitter.GetMessageUsingException<TaskBusinessExceptionMessage>(message, ex);

                    await AldevikBus.Send(Bus, HubQueueName.TASK, businessException);
                    // Sends the completed notice only if the failure happened after the started
                    // notice and before the flag was cleared, for example when a Jcc lookup
                    // throws.
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        /// <summary>
        /// Search the task like task details
        /// </summary>
        /// <param name="requestMessage"><see cref="SearchRelatedTaskToNative"/></param>
        /// <returns>Task</returns>
        private async Task SearchRelatedTask(SearchRelatedTaskToNative requestMessage)
        {

            TaskDto taskDto  = null;
                List<TaskDto> taskDtoList = new List<TaskDto>();
            // This repeats the check in Handle, the only caller, so it holds there. If it failed,
            // an empty response would still be sent.
            if (requestMessage.SearchRelatedObjectList != null && requestMessage.SearchRelatedObjectList.Count > 0)
            {
                _logger.Debug("total entity link count : " + requestMessage.SearchRelatedObjectList.Count.ToString());
                foreach (SearchRelatedObject taskSearchRelatedObject in requestMessage.SearchRelatedObjectList)
                {
                    // An object qualifies only when it is non-null, its ObjectSource contains
                    // "Jcc" at an index above zero, and it has a non-empty ObjectId. For example,
                    // a source of "X.Jcc" gives index 2 and passes, while one beginning with "Jcc"
                    // gives index 0 and is skipped. Skipped objects add nothing and are not
                    // logged.
                    if (taskSearchRelatedObject != null 
                        && ! string.IsNullOrEmpty(taskSearchRelatedObject.ObjectSource)
                        && taskSearchRelatedObject.ObjectSource.IndexOf("Jcc") > 0
                        && !string.IsNullOrEmpty(taskSearchRelatedObject.ObjectId))
                    {
                        _logger.Debug("start fetching appointment details from jcc service.");
                        // The lookups run one after another, each awaited, and an exception from
                        // any of them ends the whole search before SendResponseMessage, so no
                        // partial response is sent.
                        taskDto = await JccClient.Instance.GetAppointmentById(taskSearchRelatedObject.ObjectId, null);

                        // Ids with no appointment are dropped, so the response can hold fewer DTOs
                        // than there were search objects, down to an empty list.
                        if (taskDto != null)
                        {
                            taskDtoList.Add(taskDto);
                        }
                    }
                }
            }


            // ToList<BaseDto>() makes a new list typed as the base DTO so that it fits DtoList.
            await SendResponseMessage(taskDtoList.ToList<BaseDto>(), requestMessage);
        }


        /// <summary>
        /// Send the response to the Hub when we got some appointments.
        /// </summary>
        /// <param name="taskDtoList">Found appointment DTO</param>
        /// <param name="requestMessage">Request message object</param>
        /// <returns>Task</returns>
        private async Task SendResponseMessage(List<BaseDto> taskDtoList, SearchRelatedTaskToNative requestMessage)
        {

            // The explicit assignments after InstantiateFrom decide the final values of these
            // fields, whatever that call copied.
            var response = new SearchRelatedResponse().InstantiateFrom<SearchRelatedTaskToNative, SearchRelatedResponse>(requestMessage);
            response.Handler = this.GetType().FullName;
            // The correlation id is read from the message being handled, which ties the response
            // to the request and needs Rebus's current handling context.
            response.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
            response.SessionId = requestMessage.SessionId;
            response.UniqueId = requestMessage.UniqueId;
            response.DtoList = taskDtoList;
            response.UserId = requestMessage.UserId;
            response.UICulture = requestMessage.UICulture;
            response.ResponseEntityType = Core.Global.EntityFqdn.Task;

            await AldevikBus.Send(Bus, HubQueueName.TASK, response);
        }


        /// <summary>
        /// Sends notification that searching has begun.
        /// </summary>
        /// <param name="requestMessage">Received message object.</param>
        /// <returns>Task</returns>
        private async Task SendSearchStartedNotification(SearchRelatedTaskToNative requestMessage)
        {
            var notification = new SearchStarted
            {
                Handler = this.GetType().FullName,
                ContentType = EntityFqdn.Task,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                UniqueId = requestMessage.UniqueId
            }.InstantiateFrom<SearchRelatedTaskToNative, SearchStarted>(requestMessage);

            // Raised before the send, so if the send throws, the catch block still sends a
            // completed notice.
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, HubQueueName.TASK, notification);
        }


        /// <summary>
        /// Sends notification that searching has completed.
        /// </summary>
        /// <param name="requestMessage">Received message object.</param>
        /// <returns>Task</returns>
        private async Task SendSearchCompletedNotification(SearchRelatedTaskToNative requestMessage)
        {
            // Does nothing unless a started notice is outstanding, which keeps the catch block
            // from sending a completed notice without a started one.
            if (isSearchStartedMessageSent)
            {
                var notification = new SearchCompleted
                {
                    Handler = this.GetType().FullName,
                    ContentType = EntityFqdn.Task,
                    MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                    UniqueId = requestMessage.UniqueId

                }.InstantiateFrom<SearchRelatedTaskToNative, SearchCompleted>(requestMessage);

                // Cleared before the send, so if this send throws, the catch block's second call
                // sends nothing more.
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, HubQueueName.TASK, notification);
            }
        }
    }
}
