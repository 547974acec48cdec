/*
 * Handles a request to find the tasks linked to a list of related objects. When the list is not
 * empty, it sends a search-started notification and collects the non-empty ObjectIds. It then
 * loads the user's tasks through ExchangeHelper and keeps each one whose Id matches a collected
 * id, ignoring case. The matches go out as one response if there are any, and a search-completed
 * notification follows. There is no content-type filter, every message goes to the request's
 * ReturnAddress, and isSearchStartedMessageSent makes a completed notification follow only a
 * started one that was sent.
 */
using System.Threading.Tasks;
using Rebus.Handlers;
using Dorneno.Kcs.Tasks.Messages;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Resources;
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Tasks.Exchange
{
    public class SearchRelatedTaskToNativeHandler : IHandleMessages<SearchRelatedTaskToNative>
    {

        private readonly Rebus.Bus.IBus _bus;
        private log4net.ILog _logger;
        /// <summary>
        /// True only between the started notification being prepared and the completed notification
        /// being sent; SendSearchCompletedNotification checks it and clears it.
        /// </summary>
        private bool isSearchStartedMessageSent;

        public Rebus.Bus.IBus Bus
        {
            get
            {
                return this._bus;
            }
        }

        public SearchRelatedTaskToNativeHandler(Rebus.Bus.IBus bus)
        {
            this._bus = bus;
            this._logger = log4net.LogManager.GetLogger(typeof(SearchRelatedTaskToNativeHandler));
        }

        /// <summary>
        /// Only the list itself is checked here. A list whose entries all have empty ObjectIds
        /// still gets started and completed notifications, but no response.
        /// </summary>
        public async Task Handle(SearchRelatedTaskToNative message)
        {
            try
            {

                //Get tasks from exchange

                if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Count > 0)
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
                    // The exception becomes a TaskBusinessExceptionMessage for the same
                    // ReturnAddress. A completed notification follows only if a started one was
                    // sent and not yet closed.
                    var businessMessage = ExceptionTransmitter.GetMessageUsingException<TaskBusinessExceptionMessage>(message, exc);
                    await AldevikBus.Send(Bus, message.ReturnAddress, businessMessage);
                    await this.SendSearchCompletedNotification(message);
                }
            }
        }

        private async Task SearchRelatedTask(SearchRelatedTaskToNative requestMessage)
        {
            // The ids are collected first and passed in, so GetTaskList never reads
            // SearchRelatedObjectList itself.
            List<BaseDto> taskDtoList = GetTaskList(requestMessage, GetTaskIds(requestMessage));
            if (taskDtoList != null && taskDtoList.Count > 0)
            {
                //Send Response
                await this.SendResponseMessage(taskDtoList, requestMessage);
            }
        }

        private List<BaseDto> GetTaskList(SearchRelatedTaskToNative requestMessage, List<string> taskIdList)
        {
            List<BaseDto> taskDtoList = new List<BaseDto>();
            List<TaskDto> exchange_Tasks = null;

            //Act: [#21871] Get Tasks from Exchange Server
            ExchangeHelper exchangeHelper = new ExchangeHelper();
            // The task source is queried even when taskIdList is empty; its result is used only
            // when both lists have entries.
            exchange_Tasks = exchangeHelper.GetTaskList(requestMessage.LogOnName, requestMessage.UserId, requestMessage.SessionId);

            if (taskIdList != null && taskIdList.Count > 0)
            {
                if (exchange_Tasks != null && exchange_Tasks.Count > 0)
                {

                    _logger.Debug("Linked Task List Id " + taskIdList.Count.ToString());

                    _logger.Debug("Total Task Available from Exchange " + exchange_Tasks.Count.ToString());

                    // Results follow the order of taskIdList and are not deduplicated. For
                    // example, ids "A", "a" and "B" against tasks with only Id "A" yield that task
                    // twice and nothing for "B".
                    foreach (string taskId in taskIdList)
                    {

                        TaskDto filteredTask = null;

                        if (!String.IsNullOrEmpty(taskId))
                        {
                            // Find returns only the first task whose Id equals taskId ignoring
                            // case, so each id adds at most one task.
                            filteredTask = exchange_Tasks.Find(delegate (TaskDto dto)
                            {
                                return String.Compare(taskId, dto.Id, true) == 0;
                            });

                            if (filteredTask != null)
                            {
                                taskDtoList.Add(filteredTask);
                            }
                        }
                    }
                }
            }

            if (taskDtoList != null)
            {
                _logger.Debug("Final TaskList " + taskDtoList.Count.ToString());
            }

            return taskDtoList;
        }

        private List<string> GetTaskIds(SearchRelatedTaskToNative message)
        {
            // Only null or empty ObjectIds are dropped and duplicates are kept. A null message or
            // null list gives an empty list, which leads to no response.
            List<string> taskIdList = new List<string>();
            if (message != null)
            {
                if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Count > 0)
                {

                    foreach (SearchRelatedObject obj in message.SearchRelatedObjectList)
                    {
                        if (!string.IsNullOrEmpty(obj.ObjectId))
                        {
                            taskIdList.Add(obj.ObjectId);
                        }
                    }
                }
            }

            return taskIdList;
        }

        private async Task SendResponseMessage(List<BaseDto> taskDtoList, SearchRelatedTaskToNative requestMessage)
        {
            SearchRelatedResponse response = MessageExtension.InstantiateFrom<Dorneno.Kcs.Tasks.Messages.SearchRelatedTaskToNative, SearchRelatedResponse>(new SearchRelatedResponse(), requestMessage);
            response.Handler = this.GetType().FullName;
            // The correlation id is read from the Rebus context of the message being handled, so
            // the response can be matched to this handling.
            response.MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"];
            response.SessionId = requestMessage.SessionId;
            response.UniqueId = requestMessage.UniqueId;
            response.DtoList = taskDtoList;
            response.UserId = requestMessage.UserId;

            //Send language resource
            response.UICulture = requestMessage.UICulture;

            EntityFqdn taskFqn = EntityFqdn.Dorneno_Base_Task;
            // Marks DtoList as holding task DTOs for the receiver of the response.
            response.ResponseEntityType = taskFqn;
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, response);
        }

        private async Task SendSearchStartedNotification(SearchRelatedTaskToNative requestMessage)
        {
            SearchStarted searchStartedNotification = new SearchStarted();
            searchStartedNotification.Handler = this.GetType().FullName;
            searchStartedNotification.ContentType = EntityFqdn.Dorneno_Base_Task;
            searchStartedNotification.MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"];
            searchStartedNotification.UniqueId = requestMessage.UniqueId; 
            var notification = MessageExtension.InstantiateFrom<Dorneno.Kcs.Tasks.Messages.SearchRelatedTaskToNative, SearchStarted>(searchStartedNotification, requestMessage);
            // Setting the flag before the send means a failure in this send still leads the catch
            // block to send a completed notification.
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, notification);
        }

        private async Task SendSearchCompletedNotification(SearchRelatedTaskToNative requestMessage)
        {
            if (isSearchStartedMessageSent)
            {
                SearchCompleted searchCompletedNotification = new SearchCompleted();
                searchCompletedNotification.Handler = this.GetType().FullName;
                searchCompletedNotification.ContentType = EntityFqdn.Dorneno_Base_Task;
                searchCompletedNotification.MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"];
                searchCompletedNotification.UniqueId = requestMessage.UniqueId; 
                var notification = MessageExtension.InstantiateFrom<Dorneno.Kcs.Tasks.Messages.SearchRelatedTaskToNative, SearchCompleted>(searchCompletedNotification, requestMessage);
                // Clearing the flag before the send keeps a failure here from producing a second
                // completed notification from the catch block.
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, notification);
            }
        }
    }
}
