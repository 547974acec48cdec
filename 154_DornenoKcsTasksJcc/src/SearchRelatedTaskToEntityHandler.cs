/*
 * Handles a request to find the appointments linked to one entity. When the request carries a
 * search object, it sends a search-started notice, queries JccClient by the object's id, replies
 * with a SearchRelatedResponse holding the results, and then sends a search-completed notice, all
 * on the TASK hub queue. The instance flag isSearchStartedMessageSent pairs the two notices, so a
 * completed notice goes out only after a started notice and at most once for each one. Any
 * exception is logged and, when a bus exists, reported as a TaskBusinessExceptionMessage followed
 * by the completed notice, so the hub still sees the search end.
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
    /// This handler fetches the appointments related to an entity and sends <c>SearchCompleted</c> message.
    /// </summary>
    public class SearchRelatedTaskToEntityHandler : IHandleMessages<SearchRelatedTaskToEntity>
    {
        private readonly IBus _bus;
        private ILog _logger;
        /// <summary>
        /// Set just before the started notice is sent and cleared just before the completed notice
        /// is sent. The catch block in Handle relies on it: a failure before any started notice
        /// produces no completed notice, and a failure during the completed send does not produce a
        /// second one.
        /// </summary>
        private bool isSearchStartedMessageSent = false;

        /// <summary>
        /// Injected bus
        /// </summary>
        public IBus Bus { get { return _bus; } }

        public SearchRelatedTaskToEntityHandler(IBus bus)
        {
            _bus    = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedTaskToEntityHandler));
            
        }

        /// <summary>
        /// Fetches the related appointments, and sends search completed message after search is complete.
        /// </summary>
        /// <param name="message"><see cref="SearchRelatedTaskToEntity"/></param>
        /// <returns>Task</returns>
        public async Task Handle(SearchRelatedTaskToEntity message)
        {
            try
            {
                _logger.Debug(">> SearchRelatedTaskToEntity");

                // A request without a search object gets no notices and no response; only the
                // debug logs are written.
                if (message.SearchRelatedObject != null)
                {                    
                    // Order matters here: started must run first so the flag is set, and completed
                    // must run after the response so that it marks the end of the results.
                    await SendSearchStartedNotification(message);

                    await SearchRelatedTask(message);

                    await SendSearchCompletedNotification(message);
                }
              

                _logger.Debug("<< SearchRelatedTaskToEntity");
            }
            catch (Exception ex)
            {
                _logger.Error(ex);

                // Without a bus nothing can be sent, so the exception is only logged and is not
                // rethrown from Handle.
                if (Bus != null)
                {
                    var businessException = ExceptionTransmitter.GetMessageUsingException<TaskBusinessExceptionMessage>(message, ex);

                    await AldevikBus.Send(Bus, HubQueueName.TASK, businessException);
                    // If the search threw after the started notice, the flag is still true and
                    // this sends the completed notice. If the completed send itself threw, the
                    // flag was already cleared and this call sends nothing.
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        /// <summary>
        /// Search the task like appointment using Entity Id
        /// </summary>
        /// <param name="requestMessage"><see cref="SearchRelatedTaskToEntity"/></param>
        /// <returns>Task</returns>
        private async Task SearchRelatedTask(SearchRelatedTaskToEntity requestMessage)
        {
            // GetAppointments returns null when the search object is null or JccClient returns
            // null. Replacing null with an empty list means a response with an empty DtoList is
            // still sent when nothing is found.
            List<TaskDto> taskDtoList = await GetAppointments(requestMessage.SearchRelatedObject);

            if (taskDtoList == null)
            {
                taskDtoList = new List<TaskDto>();
            }

            // ToList<BaseDto>() builds a new list typed as the base DTO so that it fits the
            // response's DtoList.
            await SendResponseMessage(taskDtoList.ToList<BaseDto>(), requestMessage);
        }

        /// <summary>
        /// Get the appointments
        /// </summary>
        /// <param name="searchRelatedObject">Search related object i.e.(Entity Link)</param>
        /// <returns>List of <c>TaskDto</c></returns>
        private async Task<List<TaskDto>> GetAppointments(SearchRelatedObject searchRelatedObject)
        {
            // Stays null when the search object is null, and SearchRelatedTask then turns that
            // into an empty list.
            List<TaskDto> taskDtoList = null;

            if (searchRelatedObject != null)
            {
                _logger.DebugFormat("Searching appointment by Id : {0}", searchRelatedObject.ObjectId);
                taskDtoList = await JccClient.Instance.GetRelatedAppointmentsByEntityId(searchRelatedObject.ObjectId);


                // Only the logging differs between the two branches; a null or empty result is
                // returned unchanged.
                if (taskDtoList != null && taskDtoList.Count>0 )
                {
                    _logger.DebugFormat("appointment(s) found with Id : {0} TotalAppointment : {1}", searchRelatedObject.ObjectId, taskDtoList.Count);
                }
                else
                {
                    _logger.DebugFormat("No appointment(s) found with Id : {0}", searchRelatedObject.ObjectId);
                }

            }


            return taskDtoList;
        }


        /// <summary>
        /// Send the response to the Hub when we got some appointments.
        /// </summary>
        /// <param name="taskDtoList">Found appointment DTO</param>
        /// <param name="requestMessage">Request message object</param>
        /// <returns>Task</returns>
        private async Task SendResponseMessage(List<BaseDto> taskDtoList, SearchRelatedTaskToEntity requestMessage)
        {

            // The assignments below run after InstantiateFrom, so the response carries these
            // values whatever that call copied.
            var response = new SearchRelatedResponse().InstantiateFrom<SearchRelatedTaskToEntity, SearchRelatedResponse>(requestMessage);
            response.Handler = this.GetType().FullName;
            // The correlation id comes from the headers of the message currently being handled, so
            // this only works inside Rebus's handling context.
            response.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
            response.SessionId = requestMessage.SessionId;
            response.UniqueId = requestMessage.UniqueId;
            response.DtoList = taskDtoList;
            response.UserId = requestMessage.UserId;
            response.UICulture = requestMessage.UICulture;
            response.ResponseEntityType = Dorneno.Kcs.Core.Global.EntityFqdn.Task;

            await AldevikBus.Send(Bus, HubQueueName.TASK, response);
        }



        /// <summary>
        /// Sends notification that searching has begun.
        /// </summary>
        /// <param name="requestMessage">Received message object.</param>
        /// <returns>Task</returns>
        private async Task SendSearchStartedNotification(SearchRelatedTaskToEntity requestMessage)
        {
            // Unlike the response, the properties are set on the new notice first and
            // InstantiateFrom is then called on it; what that call returns is what gets sent.
            var notification = new SearchStarted
            {
                Handler = this.GetType().FullName,
                ContentType = EntityFqdn.Task,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                UniqueId = requestMessage.UniqueId
            }.InstantiateFrom<SearchRelatedTaskToEntity, SearchStarted>(requestMessage);

            // The flag is raised before the send, so if the send throws, the catch block in Handle
            // still sends a completed notice.
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, HubQueueName.TASK, notification);
        }


        /// <summary>
        /// Sends notification that searching has completed.
        /// </summary>
        /// <param name="requestMessage">Received message object.</param>
        /// <returns>Task</returns>
        private async Task SendSearchCompletedNotification(SearchRelatedTaskToEntity requestMessage)
        {
            // Skips the notice when no started notice is outstanding, for example on a second call
            // after a completed notice has already gone out.
            if (isSearchStartedMessageSent)
            {
                var notification = new SearchCompleted
                {
                    Handler = this.GetType().FullName,
                    ContentType = EntityFqdn.Task,
                    MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                    UniqueId = requestMessage.UniqueId

                }.InstantiateFrom<SearchRelatedTaskToEntity, SearchCompleted>(requestMessage);

                // Cleared before sending, so if this send throws, the catch block's call finds the
                // flag false and does not send again.
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, HubQueueName.TASK, notification);
            }
        }
    }
}
