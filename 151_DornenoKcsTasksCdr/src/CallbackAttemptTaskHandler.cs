/*
 * Handles a request recording a callback attempt on a task, and always answers the sender when the
 * request carries a task. Handle runs CallbackAttemptTask synchronously: it loads the task by id,
 * logs its history, copies the attempt and callback date fields from the request, saves it, then
 * sends a contact history entry. When the request asks for it, a reschedule email follows, and
 * linked in-process cases get an add-document request. The ActionResult, Ok or Error, goes back to
 * ReturnAddress in a response. Any exception becomes a TaskBusinessExceptionMessage sent to the
 * same address instead.
 */
using Dorneno.Kcs.ContactHistory.Messages;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Tasks.Entities;
using Dorneno.Kcs.Tasks.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

namespace Dorneno.Kcs.Tasks.Cdr
{
    /// <summary>
    /// Handler for Requests to CallbackAttempt Task
    /// </summary>
    public class CallbackAttemptTaskHandler : IHandleMessages<CallbackAttemptTaskRequest>
    {
        private ILog _logger;
        private readonly IBus _bus;

        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }

        public CallbackAttemptTaskHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(CallbackAttemptTaskHandler));
        }

        /// <summary>
        /// A request whose TaskDto is null is ignored with no reply at all. Any exception thrown
        /// inside the private methods, including those rethrown by the blocking Wait on the contact
        /// history send, lands in the catch below. It replaces the normal response.
        /// </summary>
        public async Task Handle(CallbackAttemptTaskRequest requestMessage)
        {
            try
            {
                if (requestMessage.TaskDto != null)
                {
                    ActionResult result = CallbackAttemptTask(requestMessage);
                    await SendCallbackAttemptTaskResponseMessage(result, requestMessage);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // With no bus there is nowhere to report the failure, so it is only logged.
                if (_bus != null)
                {
                    var msg = ExceptionTransmitter.GetMessageUsingException<TaskBusinessExceptionMessage>(requestMessage, ex);
                    await AldevikBus.Send(_bus, requestMessage.ReturnAddress, msg);
                }
            }
        }

        #region Private methods

        /// <summary>
        /// The result starts as Error and turns Ok only after the entity is saved and contact
        /// history is sent. A task id with no matching row still yields an Error response, not an
        /// exception.
        /// </summary>
        private ActionResult CallbackAttemptTask(CallbackAttemptTaskRequest requestMessage)
        {
            ActionResult result = ActionResult.Error;
            if (requestMessage.TaskDto != null)
            {
                using (var persistenceManager = new PersistenceManager())
                {
                    using (var manager = persistenceManager.CdrPersistenceManager())
                    {
                        var query = manager.Session.CreateQuery("select cn from Dorneno.Kcs.Tasks.Entities.Task cn where cn.Id=:TaskId");
                        query.SetParameter<string>("TaskId", requestMessage.TaskDto.Id);
                        // A timeout of -1 is passed so the query is not bound by a short default
                        // limit.
                        query.SetTimeout(-1);
                        IList<Entities.Task> results = query.List<Entities.Task>();
                        if (results != null && results.Count > 0)
                        {
                            Entities.Task taskEntity = results[0];
                            //Log Task States
                            EntityHistoryHelper.LogCallbackAttemptHistory(requestMessage, taskEntity, _bus);
                            // A null attempt count in the request resets the stored count to 0
                            // rather than keeping the old value.
                            taskEntity.CallbackAttemptCount = (requestMessage.TaskDto.CallbackAttemptCount == null) ? 0 : (int)requestMessage.TaskDto.CallbackAttemptCount;
                            taskEntity.CallbackAttemptDate = requestMessage.TaskDto.CallbackAttemptDate;
                            taskEntity.RequiredCallbackDate = requestMessage.TaskDto.RequiredCallbackDate;
                            taskEntity.CallBetweenStartDate = requestMessage.TaskDto.CallBetweenStartDate;
                            taskEntity.CallBetweenEndDate = requestMessage.TaskDto.CallBetweenEndDate;
                            manager.Save<Entities.Task>(taskEntity);
                            // Blocking here makes a failed send surface before the result is set
                            // to Ok; the exception arrives wrapped by the Task.
                            SaveContactHistory(requestMessage).Wait();
                            result = ActionResult.Ok;
                            if (requestMessage.IsRescheduleRequired)
                            {
                                // SendEmail logs and swallows its own errors, so a failed email
                                // never changes the Ok result.
                                SendEmail(taskEntity, requestMessage.TaskDto, requestMessage);
                            }
                            // Only entries whose ObjectSource is exactly
                            // "Dorneno.Kcs.Cases.InProces" count as linked cases; other related
                            // entities are ignored.
                            if (HandlerSettings.LinkTaskToCaseSystem && taskEntity.RelatedEntityList.Count > 0)
                            {
                                if (taskEntity.RelatedEntityList.Any(x => x.ObjectSource == "Dorneno.Kcs.Cases.InProces"))
                                {
                                    List<string> caseIdList = taskEntity.RelatedEntityList.Where(x => x.ObjectSource == "Dorneno.Kcs.Cases.InProces").Select(x => x.RelatedEntityId).ToList();
                                    // The method is async void and is not awaited. This handler
                                    // may reply before the document request is sent, and its
                                    // errors are only logged inside it.
                                    SendTaskUpdateAsAddDocument(requestMessage, caseIdList);
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        private async void SendTaskUpdateAsAddDocument(CallbackAttemptTaskRequest requestMessage, List<string> caseIdList)
        {
            try
            {
                var reqMessage = new Documents.Messages.AddDocumentAsTaskRequest
                {
                    TaskId = requestMessage.TaskDto.Id,
                    CaseIdList = caseIdList
                };
                // The outgoing request copies the user, session and message ids of the incoming
                // one so the documents coordinator can correlate it.
                reqMessage.Handler = GetType().FullName;
                reqMessage.UserId = requestMessage.UserId;
                reqMessage.SessionId = requestMessage.SessionId;
                reqMessage.MessageId = requestMessage.MessageId;
                await AldevikBus.Send(Bus, ComponentQueueName.DOCUMENTS_COORDINATOR, reqMessage);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        private async Task SendCallbackAttemptTaskResponseMessage(ActionResult result, CallbackAttemptTaskRequest requestMessage)
        {
            _logger.Debug("Sending CallbackAttemptTaskResponse");
            // The MessageId comes from the Rebus correlation header of the message being handled,
            // so this must run inside the handler pipeline where MessageContext.Current is set.
            CallbackAttemptTaskResponse callbackAttemptTaskResponse = new CallbackAttemptTaskResponse { Result = result, EntityId = requestMessage.TaskDto.Id, Handler = GetType().FullName, MessageId = MessageContext.Current.Headers["rbs2-corr-id"], SessionId = requestMessage.SessionId };
            var response = callbackAttemptTaskResponse.InstantiateFrom<CallbackAttemptTaskRequest, CallbackAttemptTaskResponse>(requestMessage);
            await AldevikBus.Send(_bus, requestMessage.ReturnAddress, response);
            // The report handler runs only for successful attempts with a task id, after the
            // response has already been sent.
            if (result == ActionResult.Ok && !string.IsNullOrEmpty(response.EntityId))
            {
                LogReportHandler logReportHandler = new LogReportHandler(_bus);
                await logReportHandler.Handle(response);
            }
        }

        private async Task SaveContactHistory(CallbackAttemptTaskRequest requestMessage)
        {
            CreateContactHistoryRequest contactHistoryRequest = (CreateContactHistoryRequest)CreateContactHistory.GetCallbackAttempt(requestMessage.TaskDto, requestMessage.UserId).InstantiateFrom<CallbackAttemptTaskRequest, CreateContactHistoryRequest>(requestMessage);
            // The cast result is checked because a null here means no contact history is sent,
            // without an error.
            if (contactHistoryRequest != null)
            {
                contactHistoryRequest.SessionId = requestMessage.SessionId;
                contactHistoryRequest.UserId = requestMessage.UserId;
                contactHistoryRequest.UICulture = requestMessage.UICulture;
                contactHistoryRequest.MessageId = requestMessage.MessageId;
                await AldevikBus.Send(_bus, ComponentQueueName.CONTACT_HISTORY_CDR, contactHistoryRequest);
            }
        }

        private void SendEmail(Entities.Task taskEntity, Dtos.TaskDto taskDto, Messages.CallbackAttemptTaskRequest requestMessage)
        {
            try
            {
                if (taskEntity != null && taskDto != null)
                {
                    SendEmailHelper sendEmailHelper = new SendEmailHelper(requestMessage, _bus);
                    sendEmailHelper.SendEmail(taskEntity, taskDto);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        #endregion
    }
}
