/*
 * Handles a request to find the task linked to a single entity. Unless the entity's type is an
 * appointment, e-mail or task, it first sends a search-started notification. It then loads the
 * user's tasks through ExchangeHelper and picks the one whose Id matches the entity's ObjectId,
 * ignoring case. That task is sent back as a response only if one matched, and a search-completed
 * notification follows. Every message goes to the request's ReturnAddress, and the
 * isSearchStartedMessageSent field pairs each completed notification with an earlier started one,
 * including on the error path.
 */
using System.Threading.Tasks;
using Rebus.Handlers;
using Dorneno.Kcs.Tasks.Messages;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Resources;
using System;
using Dorneno.Kcs.Configuration.Dtos;
using System.Collections.Generic;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Tasks.Exchange
{
    public class SearchRelatedTaskToEntityHandler : IHandleMessages<Dorneno.Kcs.Tasks.Messages.SearchRelatedTaskToEntity>
    {
        private readonly Rebus.Bus.IBus _bus;
        private log4net.ILog _logger;
        /// <summary>
        /// Set just before the started notification is sent and cleared just before the completed
        /// one, so SendSearchCompletedNotification sends nothing unless a started notification went
        /// out first.
        /// </summary>
        bool isSearchStartedMessageSent;

        public Rebus.Bus.IBus Bus
        {
            get
            {
                return this._bus;
            }
        }
        public SearchRelatedTaskToEntityHandler(Rebus.Bus.IBus bus)
        {
            this._bus = bus;
            this._logger = log4net.LogManager.GetLogger(typeof(SearchRelatedTaskToEntityHandler));
        }

        /// <summary>
        /// Nothing is sent when SearchRelatedObject is null or its type is filtered out. The three
        /// steps run in order. If any of them throws, the catch block reports the error and still
        /// closes a search that was opened, so the receiver gets started, an error message, then
        /// completed.
        /// </summary>
        public async Task Handle(Dorneno.Kcs.Tasks.Messages.SearchRelatedTaskToEntity message)
        {
            try
            {
                if (message.SearchRelatedObject != null && this.IsTaskRelatedSearchEnabled(message.SearchRelatedObject.ObjectType))
                {
                    await this.SendSearchStartedNotification(message);
                    await this.SearchRelatedTask(message);
                    await this.SendSearchCompletedNotification(message);
                }
            }
            catch (Exception exc)
            {
                this._logger.Error(exc);

                if (this.Bus != null)
                {
                    // The exception becomes a TaskBusinessExceptionMessage sent to the same
                    // ReturnAddress. A completed notification follows only while the started flag
                    // is still set. The flag is clear when the failure happened before the started
                    // notification, or during the completed send, which clears it first.
                    var businessMessage = ExceptionTransmitter.GetMessageUsingException<TaskBusinessExceptionMessage>(message, exc);
                    await AldevikBus.Send(Bus, message.ReturnAddress, businessMessage);
                    await this.SendSearchCompletedNotification(message);
                }
            }
        }

        private async Task SearchRelatedTask(Dorneno.Kcs.Tasks.Messages.SearchRelatedTaskToEntity requestMessage)
        {
            // An empty list, from a blank ObjectId or from no matching task, means no response
            // message at all; only the started and completed notifications are sent.
            List<BaseDto> taskDtoList = GetTaskList(requestMessage.SearchRelatedObject.ObjectId, requestMessage);
            if(taskDtoList != null && taskDtoList.Count > 0)
            {
                //Send Response
                await SendResponseMessage(taskDtoList, requestMessage);
            }
        }

        private async Task SendResponseMessage(List<BaseDto> taskDtoList, Dorneno.Kcs.Tasks.Messages.SearchRelatedTaskToEntity requestMessage)
        {
            SearchRelatedResponse response = MessageExtension.InstantiateFrom<Dorneno.Kcs.Tasks.Messages.SearchRelatedTaskToEntity, SearchRelatedResponse>(new SearchRelatedResponse(), requestMessage);
            response.Handler = this.GetType().FullName;
            // The correlation id is read from the Rebus message context of the message being
            // handled, so this depends on running while a message is being handled.
            response.MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"];
            response.SessionId = requestMessage.SessionId;
            response.UniqueId = requestMessage.UniqueId;
            response.DtoList = taskDtoList;
            response.UserId = requestMessage.UserId;

            //Send language resource
            response.UICulture = requestMessage.UICulture;

            EntityFqdn taskFqn = EntityFqdn.Dorneno_Base_Task;
            // Marks DtoList as holding task DTOs, whatever type the searched entity had.
            response.ResponseEntityType = taskFqn;
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, response);
        }

        private List<BaseDto> GetTaskList(string taskId, Dorneno.Kcs.Tasks.Messages.SearchRelatedTaskToEntity requestMessage)
        {
            List<BaseDto> taskDtoList = new List<BaseDto>();
            List<TaskDto> exchange_Tasks = null;

            //Act: [#21871] Get Tasks from Exchange Server
            ExchangeHelper exchangeHelper = new ExchangeHelper();
            // The user's whole task list is fetched before taskId is checked, using the logon
            // name, user id and session id carried by the request.
            exchange_Tasks = exchangeHelper.GetTaskList(requestMessage.LogOnName, requestMessage.UserId, requestMessage.SessionId);

            if (!String.IsNullOrEmpty(taskId))
            {
                _logger.Debug("Entity TaskId " + taskId);

                _logger.Debug("Total Task Available from Exchange " + exchange_Tasks.Count.ToString());

                TaskDto filteredTask = null;

                // Find returns the first task whose Id equals taskId ignoring case, so "ab12"
                // matches Id "AB12"; at most one task is ever added.
                filteredTask = exchange_Tasks.Find(delegate (TaskDto dto)
                {
                    return String.Compare(taskId, dto.Id, true) == 0;
                });

                if (filteredTask != null)
                {
                    taskDtoList.Add(filteredTask);
                }
            }

            if (taskDtoList != null)
            {
                _logger.Debug("Final TaskList " + taskDtoList.Count.ToString());
            }

            return taskDtoList;

        }

        private bool IsTaskRelatedSearchEnabled(string contentType)
        {
            // Defaults to enabled: a null or empty content type, or one that does not convert to
            // an entity type, lets the search run. Only the appointment, e-mail and task types
            // disable it. For example, a content type that converts to the task value makes Handle
            // send nothing.
            bool isTaskRelatedSearchEnabled = true;
            if (!string.IsNullOrEmpty(contentType))
            {
                EntityFqdn? contentTypeFqdn = StringFunctions.ToEntityFqdn(contentType);
                if (contentTypeFqdn != null && ((contentTypeFqdn == EntityFqdn.Dorneno_Base_Appointment)
                    || (contentTypeFqdn == EntityFqdn.Dorneno_Base_EMail)
                    || (contentTypeFqdn == EntityFqdn.Dorneno_Base_Task)))
                {
                    isTaskRelatedSearchEnabled = false;
                }
            }

            return isTaskRelatedSearchEnabled;
        }

        private async Task SendSearchStartedNotification(Dorneno.Kcs.Tasks.Messages.SearchRelatedTaskToEntity requestMessage)
        {
            SearchStarted searchStartedNotification = new SearchStarted();
            searchStartedNotification.Handler = this.GetType().FullName;
            searchStartedNotification.ContentType = EntityFqdn.Dorneno_Base_Task;
            searchStartedNotification.MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"];
            searchStartedNotification.UniqueId = requestMessage.UniqueId;
            var notification = MessageExtension.InstantiateFrom<Dorneno.Kcs.Tasks.Messages.SearchRelatedTaskToEntity, SearchStarted>(searchStartedNotification, requestMessage);
            // The flag is set before sending, so if this send throws, the catch block in Handle
            // still sends a completed notification.
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, notification);
        }

        private async Task SendSearchCompletedNotification(Dorneno.Kcs.Tasks.Messages.SearchRelatedTaskToEntity requestMessage)
        {
            if (isSearchStartedMessageSent)
            {
                SearchCompleted searchCompletedNotification = new SearchCompleted();
                searchCompletedNotification.Handler = this.GetType().FullName;
                searchCompletedNotification.ContentType = EntityFqdn.Dorneno_Base_Task;
                searchCompletedNotification.MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"];
                searchCompletedNotification.UniqueId = requestMessage.UniqueId;
                var notification = MessageExtension.InstantiateFrom<Dorneno.Kcs.Tasks.Messages.SearchRelatedTaskToEntity, SearchCompleted>(searchCompletedNotification, requestMessage);
                // Clearing the flag before sending means a failure in this send does not lead the
                // catch block to send a second completed notification.
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, notification);
            }
        }
    }
}
