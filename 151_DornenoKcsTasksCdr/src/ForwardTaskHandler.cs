/*
 * Forwards a task to new handlers. It loads the task by id in a CDR persistence session and picks
 * the handler type and id from the forward type. It then updates the status, clears the lock and
 * saves the first history entry with its handlers. After that it sends an email and, when enabled,
 * notifies the documents coordinator about linked cases. A ForwardTaskResponse then goes to the
 * task hub queue and user history is logged. ForwardTask runs synchronously and blocks on its
 * async sends. Handle turns any exception from it into a business exception message for the
 * requester.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Documents.Messages;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Tasks.Entities;
using Dorneno.Kcs.Tasks.Messages;
using log4net;
using NHibernate;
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
    public class ForwardTaskHandler : IHandleMessages<ForwardTaskRequest>
    {
        private log4net.ILog _logger;
        private readonly IBus _bus;

        /// <summary>
        /// Used by SendTaskUpdateAsAddDocument to send to the documents coordinator.
        /// </summary>
        public IBus Bus
        {
            get { return _bus; }
        }

        public ForwardTaskHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(ForwardTaskHandler));
        }

        public async Task Handle(ForwardTaskRequest requestMessage)
        {
            try
            {
                // Synchronous call. An exception thrown anywhere inside, including after the
                // response was sent, leads to the business exception message below.
                ForwardTask(requestMessage);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                if (_bus != null)
                {
                    // The exception is converted into a TaskBusinessExceptionMessage tied to the
                    // request and sent to its return address.
                    BusinessExceptionMessage taskMessage = ExceptionTransmitter.GetMessageUsingException<TaskBusinessExceptionMessage>(requestMessage, ex);

                    await AldevikBus.Send(_bus,
                                       requestMessage.ReturnAddress,
                                       taskMessage);
                }
            }
        }

        private void ForwardTask(ForwardTaskRequest requestMessage)
        {
            // Stays Failed when no task row matches the id.
            ActionResult result = ActionResult.Failed;
            Tasks.Entities.Task updatedTaskEntity = null;
            if (requestMessage.TaskDto != null)
            {
                using (PersistenceManager persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                    {
                        // Loads the task by id through an HQL query in the CDR session.
                        IQuery query = cdrPersistenceManager.Session.CreateQuery("select t from Dorneno.Kcs.Tasks.Entities.Task t where t.Id=:TaskId");
                        query.SetParameter("TaskId", requestMessage.TaskDto.Id);
                        query.SetTimeout(-1);
                        var taskList = query.List<Tasks.Entities.Task>();
                        if (taskList != null && taskList.Count > 0)
                        {
                            TaskHandlerType taskHandlerType = TaskHandlerType.None;
                            string taskHandlerId = string.Empty;
                            // Chooses one handler type and id, which every handler of the new
                            // history entry receives. Forward types not listed keep None and an
                            // empty id.
                            switch (requestMessage.ForwardTaskType)
                            {
                                case ForwardTaskType.SendTo:
                                case ForwardTaskType.Reassign:
                                    // SendTo and Reassign take the first handler of the request's
                                    // first history entry. An empty handler list there throws,
                                    // which Handle reports as a business exception.
                                    if (requestMessage.TaskDto.TaskHistoryList != null && requestMessage.TaskDto.TaskHistoryList.Count > 0)
                                    {
                                        taskHandlerType = requestMessage.TaskDto.TaskHistoryList[0].TaskHandlerList[0].HandlerType;
                                        taskHandlerId = requestMessage.TaskDto.TaskHistoryList[0].TaskHandlerList[0].HandlerId;
                                    }
                                    break;
                                case ForwardTaskType.NotForMe:
                                    // NotForMe sends to the configured default handler, with its
                                    // id lowercased. A missing type or id throws BusinessException
                                    // CE15052 before anything is saved.
                                    taskHandlerType = HandlerSettings.DefaultTaskHandlerType;
                                    taskHandlerId = HandlerSettings.DefaultTaskHandlerId.ToLowerInvariant();
                                    if (taskHandlerType == TaskHandlerType.None || string.IsNullOrEmpty(taskHandlerId))
                                    {
                                        throw new BusinessException("CE15052", new NullReferenceException());
                                    }
                                    break;
                            }
                            // Only the first matching row is updated. It takes its status from the
                            // request, and clearing LockedBy releases any lock before the save.
                            Tasks.Entities.Task taskEntity = taskList[0];
                            updatedTaskEntity = taskEntity;
                            taskEntity.CurrentStatus = requestMessage.TaskDto.CurrentStatus;
                            taskEntity.LockedBy = null;
                            cdrPersistenceManager.Save(taskEntity);
                            if (requestMessage.TaskDto.TaskHistoryList != null && requestMessage.TaskDto.TaskHistoryList.Count > 0)
                            {
                                TaskHistoryDto taskHistoryDto = requestMessage.TaskDto.TaskHistoryList[0];
                                TaskHistory taskHistory = TaskHistory.FromDto(taskHistoryDto);
                                // Handlers are cleared from the history so they are saved as
                                // separate rows linked by TaskHistoryId below.
                                taskHistory.TaskHandlerList.Clear();
                                taskHistory.TaskId = taskEntity.Id;
                                cdrPersistenceManager.Save(taskHistory);
                                var taskHandlerDtoList = taskHistoryDto.TaskHandlerList;
                                // The DTO's handler list is rebuilt so the email DTO keeps only
                                // handlers whose HandlerObject is set.
                                taskHistoryDto.TaskHandlerList = new List<TaskHandlerDto>();
                                foreach (TaskHandlerDto taskHandlerDto in taskHandlerDtoList)
                                {
                                    TaskHandler taskHandler = TaskHandler.FromDto(taskHandlerDto);
                                    taskHandler.HandlerType = taskHandlerType;
                                    // Values chosen above override the DTO's own. Example:
                                    // NotForMe with two handler DTOs saves two rows, both pointing
                                    // to the default handler.
                                    taskHandler.HandlerId = taskHandlerId;
                                    taskHandler.TaskHistoryId = taskHistory.Id;
                                    cdrPersistenceManager.Save(taskHandler);
                                    if (taskHandlerDto.HandlerObject != null)
                                    {
                                        taskHistoryDto.TaskHandlerList.Add(taskHandlerDto);
                                    }
                                }
                                // The email DTO is built from the updated entity with only the new
                                // history entry. CreatedBy is taken from the request when the
                                // entity has none or lacks a string representation.
                                var taskDtoTest = Tasks.Entities.Task.ToDto(taskEntity);
                                taskDtoTest.TaskHistoryList = new List<TaskHistoryDto> { taskHistoryDto };
                                if (taskDtoTest.CreatedBy == null)
                                {
                                    taskDtoTest.CreatedBy = requestMessage.TaskDto.CreatedBy;
                                }
                                else if (string.IsNullOrEmpty(taskDtoTest.CreatedBy.StringRepresentation) && requestMessage.TaskDto.CreatedBy != null)
                                {
                                    taskDtoTest.CreatedBy.StringRepresentation = requestMessage.TaskDto.CreatedBy.StringRepresentation;
                                }

                                // Email failures are logged inside SendEmail and do not stop the
                                // forward.
                                this.SendEmail(taskEntity, taskDtoTest, requestMessage);

                                // Runs only when linking to cases is enabled and the task has
                                // related entities. The ids of entities whose source is the
                                // in-process case system are collected.
                                if (HandlerSettings.LinkTaskToCaseSystem && taskEntity.RelatedEntityList.Count > 0)
                                {
                                    if (taskEntity.RelatedEntityList.Any(x => x.ObjectSource == "Dorneno.Kcs.Cases.InProces"))
                                    {
                                        // Wait blocks until the send finishes.
                                        // SendTaskUpdateAsAddDocument logs its own errors, so a
                                        // failed send does not abort the forward.
                                        var caseIdList = taskEntity.RelatedEntityList.Where(x => x.ObjectSource == "Dorneno.Kcs.Cases.InProces")
                                                                .Select(x => x.RelatedEntityId).ToList();
                                        // Send UpdateTaskMessages as AddDocument to Case in order to register update
                                        SendTaskUpdateAsAddDocument(requestMessage, caseIdList).Wait();
                                    }
                                }
                            }
                            // Successful once the task row is updated, even when the request
                            // carried no history entry.
                            result = ActionResult.Successful;
                        }
                    }
                }
            }
            // The response is sent even when the result is Failed, after the persistence scopes
            // are disposed. History is then logged with updatedTaskEntity, which is null when no
            // task was found.
            this.SendForwardTaskResponseMessage(result, requestMessage).Wait();
            // Log User history
            EntityHistoryHelper.LogForwardTaskHistory(requestMessage, updatedTaskEntity, _bus);
        }

        private async Task SendTaskUpdateAsAddDocument(ForwardTaskRequest requestMessage, List<string> caseIdList)
        {
            try
            {
                // Registers the task update with each linked case as an add-document request
                // carrying the task id and case ids.
                AddDocumentAsTaskRequest updateTaskRequest = new AddDocumentAsTaskRequest
                {
                    Handler = GetType().FullName,
                    UserId = requestMessage.UserId,
                    SessionId = requestMessage.SessionId,
                    MessageId = requestMessage.MessageId,
                    TaskId = requestMessage.TaskDto.Id,
                    CaseIdList = caseIdList
                };
                await AldevikBus.Send(Bus, ComponentQueueName.DOCUMENTS_COORDINATOR, updateTaskRequest);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// The response goes to the task hub queue, not to the request's return address. On success
        /// with an entity id, LogReportHandler also handles it in-process.
        /// </summary>
        private async Task SendForwardTaskResponseMessage(ActionResult result, ForwardTaskRequest forwardTaskRequest)
        {
            _logger.Debug($"Sending CreateTaskResponse");
            ForwardTaskResponse forwardTaskResponse = new ForwardTaskResponse
            {
                Result = result,
                EntityId = forwardTaskRequest.TaskDto.Id,
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                SessionId = forwardTaskRequest.SessionId,
                UserId = forwardTaskRequest.UserId,
                UniqueId = forwardTaskRequest.UniqueId
            };
            var response = forwardTaskResponse.InstantiateFrom<ForwardTaskRequest, ForwardTaskResponse>(forwardTaskRequest);
            await AldevikBus.Send(_bus, HubQueueName.TASK, response);
            if (result == ActionResult.Successful && !string.IsNullOrEmpty(response.EntityId))
            {
                LogReportHandler logReportHandler = new LogReportHandler(_bus);
                await logReportHandler.Handle(response);
            }
        }

        /// <summary>
        /// Wraps SendEmailHelper so any email failure is only logged. Nothing is sent when the
        /// entity or DTO is null.
        /// </summary>
        private void SendEmail(Tasks.Entities.Task taskEntity, Tasks.Dtos.TaskDto taskDto, ForwardTaskRequest requestMessage)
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
    }
}
