/*
 * Applies a "handle task" request to a stored task and then fans the outcome out as bus messages.
 * Handle passes the request to HandleTask, which loads the task by id, sets its result and status,
 * saves it, and calls SaveTaskDetails to store history, handlers and uploaded attachments. After
 * that it sends the success reply to the return address. Depending on settings and task data, it
 * then sends an auto-handle email, contact history, a note deletion, a report log and a
 * document-per-case request. Any exception that reaches Handle is logged and returned to the
 * sender as a TaskBusinessExceptionMessage.
 */
using log4net;
using NHibernate;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.ContactHistory.Messages;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Tasks.Entities;
using Dorneno.Kcs.Tasks.Messages;
using System.IO;
using Task = System.Threading.Tasks.Task;
using Dorneno.Kcs.Documents.Messages;

namespace Dorneno.Kcs.Tasks.Cdr
{
    public class HandleTaskHandler : IHandleMessages<HandleTaskRequest>
    {
        public Rebus.Bus.IBus Bus
        {
            get { return _bus; }
        }

        private readonly IBus _bus;
        private readonly ILog _logger = LogManager.GetLogger(typeof(HandleTaskHandler));

        public HandleTaskHandler(Rebus.Bus.IBus bus)
        {
            _bus = bus;
        }

        /// <summary>
        /// Handle messages of HandleTaskRequest
        /// </summary>
        /// <param name="requestMessage"></param>
        /// <returns></returns>
        public async Task Handle(HandleTaskRequest requestMessage)
        {
            // A request without a TaskDto is ignored and gets no reply. Exceptions from loading,
            // saving or sending end up in the catch block, which replies with an error message
            // instead of the success response.
            try
            {
                if (requestMessage.TaskDto != null)
                {
                    await HandleTask(requestMessage);
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
                if (_bus != null)
                {
                    // The error reply goes to the request's ReturnAddress, the same queue a
                    // success reply would use.
                    var sendMessage = ExceptionTransmitter.GetMessageUsingException<TaskBusinessExceptionMessage>(requestMessage, e);
                    await AldevikBus.Send(_bus, requestMessage.ReturnAddress, sendMessage);
                }
            }
        }

        /// <summary>
        /// Handle Task request by updating it in DB
        /// </summary>
        /// <param name="message"></param>
        private async Task HandleTask(HandleTaskRequest message)
        {
            if (message.TaskDto != null)
            {
                using (var persistenceManager = new PersistenceManager())
                {
                    // The query and every later save in this request use the session of this CDR
                    // persistence manager, which is disposed when the block ends.
                    using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                    {
                        IQuery query = cdrPersistenceManager.Session.CreateQuery("select cn from Dorneno.Kcs.Tasks.Entities.Task cn where cn.Id=:TaskId");
                        query.SetParameter("TaskId", message.TaskDto.Id);
                        query.SetTimeout(-1);

                        IList<Entities.Task> taskList = query.List<Entities.Task>();
                        // An unknown task id gives an empty list, so nothing is saved and no reply
                        // of any kind is sent.
                        if (taskList != null && taskList.Count > 0)
                        {
                            // For example, with auto-handle on and 3 allowed failed attempts, a
                            // DTO with CallbackAttemptCount 3 is auto-handled and gets the
                            // configured default answer. With count 2, the DTO's own Result is
                            // kept.
                            var isAutoHandled = HandlerSettings.AutoHandleCallbackNote && message.TaskDto.CallbackAttemptCount >= HandlerSettings.AllowedNumberOfFailedAttempts;
                            var taskEntity = taskList[0];
                            taskEntity.Result = isAutoHandled
                                                    ? HandlerSettings.DefaultAnswerForAutoHandle
                                                    : message.TaskDto.Result;

                            taskEntity.ResultFreeText = message.TaskDto.ResultFreeText;
                            taskEntity.CurrentStatus = message.TaskDto.CurrentStatus;
                            cdrPersistenceManager.Save(taskEntity);
                            // SaveTaskDetails runs before the reply. If it throws, the success
                            // response is never sent and the caller gets the exception message
                            // instead.
                            await SaveTaskDetails(taskEntity, message.TaskDto, message.UserId, cdrPersistenceManager, message);
                            await SendHandleTaskResponseMessage(ActionResult.Success, taskEntity.Id, message);

                            if (isAutoHandled && !string.IsNullOrWhiteSpace(message.TaskDto.ContactEmail))
                            {
                                // This call is not awaited. Its failures are caught and logged
                                // inside the method, so they do not turn a successful reply into
                                // an error.
                                SendAutoHandleEmail(message, message.TaskDto, message.TaskDto.ContactEmail);
                            }

                            // This check runs after SaveTaskDetails, so any related entities it
                            // copied onto the entity for workflow assessments are included here.
                            if (HandlerSettings.LinkTaskToCaseSystem && taskEntity.RelatedEntityList.Count > 0)
                            {
                                if (taskEntity.RelatedEntityList.Any(x => x.ObjectSource == "Dorneno.Kcs.Cases.InProces"))
                                {
                                    // Collects the ids of every related case with this exact
                                    // source string; duplicates are passed on as they are.
                                    List<string> caseIdList = taskEntity.RelatedEntityList
                                        .Where(x => x.ObjectSource == "Dorneno.Kcs.Cases.InProces")
                                        .Select(x => x.RelatedEntityId).ToList();

                                    SendTaskUpdateAsAddDocument(message, caseIdList);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        ///Send Email for Autohandle
        /// </summary>
        /// <param name="requestMessage"></param>
        /// <param name="taskDto"></param>
        /// <param name="contactEmail"></param>
        private async void SendAutoHandleEmail(Message requestMessage, TaskDto taskDto, string contactEmail)
        {
            try
            {
                var emailHelper = new SendEmailHelper(requestMessage, _bus);
                if (StringFunctions.IsValidEmail(contactEmail))
                {
                    SendEmailRequest sendEmailRequest = emailHelper.GetEmailDtoForAutoHandle(taskDto, contactEmail);
                    await SendEmailRequest(sendEmailRequest, requestMessage.SessionId);
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
        }

        /// <summary>
        /// A null request is skipped. Each email gets a fresh Guid as MessageId, while the session
        /// id is carried over from the incoming request.
        /// </summary>
        private async Task SendEmailRequest(SendEmailRequest sendEmailRequest, string sessionId)
        {
            if (sendEmailRequest != null)
            {
                sendEmailRequest.SessionId = sessionId;
                sendEmailRequest.MessageId = Guid.NewGuid().ToString();
                sendEmailRequest.FromHandler = "Dorneno.Kcs.Tasks.Cdr";
                await AldevikBus.Send(_bus, ComponentQueueName.EMAIL_COORDINATOR, sendEmailRequest);
            }
        }

        private async void SendTaskUpdateAsAddDocument(HandleTaskRequest requestMessage, List<string> caseIdList)
        {
            try
            {
                // Reuses the incoming MessageId and passes the task id together with every linked
                // case id in a single request to the documents coordinator.
                var addDocumentAsTaskRequest = new AddDocumentAsTaskRequest
                {
                    Handler = GetType().FullName,
                    UserId = requestMessage.UserId,
                    SessionId = requestMessage.SessionId,
                    MessageId = requestMessage.MessageId,
                    TaskId = requestMessage.TaskDto.Id,
                    CaseIdList = caseIdList
                };

                await AldevikBus.Send(Bus, ComponentQueueName.DOCUMENTS_COORDINATOR, addDocumentAsTaskRequest);
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
        }

        /// <summary>
        /// Send response message to the HandleTaskRequest
        /// </summary>
        /// <param name="result"></param>
        /// <param name="taskId"></param>
        /// <param name="handleTaskRequest"></param>
        private async Task SendHandleTaskResponseMessage(ActionResult result, string taskId, HandleTaskRequest handleTaskRequest)
        {
            _logger.Debug("Sending HandleTaskResponse");

            // The MessageId is read from the correlation-id header of the current Rebus message
            // context, so this method only works while a message is being handled.
            var handleTaskResponse = new HandleTaskResponse { Result = result, EntityId = taskId, Handler = GetType().FullName, MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId], SessionId = handleTaskRequest.SessionId, UserId = handleTaskRequest.UserId, UniqueId = handleTaskRequest.UniqueId }
                                                   .InstantiateFrom<HandleTaskRequest, HandleTaskResponse>(handleTaskRequest);

            await AldevikBus.Send(_bus, handleTaskRequest.ReturnAddress, handleTaskResponse);

            // A report log entry is written only when the success reply carries an entity id and
            // the DTO status is Handled.
            if (result == ActionResult.Success && !string.IsNullOrEmpty(handleTaskResponse.EntityId) && handleTaskRequest.TaskDto.CurrentStatus == TaskStatus.Handled)
            {
                LogReportHandler logReportHandler = new LogReportHandler(_bus);
                await logReportHandler.Handle(handleTaskResponse);
            }
        }

        private async Task SaveTaskDetails(Entities.Task taskEntity, TaskDto taskDto, string userId, IPersistenceManager persistenceManager, HandleTaskRequest requestMessage)
        {
            TaskHistory taskHistory = null;
            // The history is passed by ref so the saved record can be handed to the contact
            // history step below. It stays null when the DTO carries no history.
            SaveTaskHistory(taskEntity.Id, taskDto, ref taskHistory, persistenceManager); 
            // Attachment links are added to the DTO's related list, not to the entity.
            SaveTaskAttachments(taskDto, persistenceManager);

            if (taskDto.TaskType == TaskType.Workflow && taskDto.SubTaskType == SubTaskType.Assessment && taskDto.RelatedEntityList != null && taskDto.RelatedEntityList.Any())
            {
                foreach (RelatedEntity taskDtoRelEnt in RelatedEntity.FromDto(taskDto.RelatedEntityList))
                {
                    // A DTO related entity is added only when no entity link with the same
                    // RelatedEntityId exists, so repeated requests do not duplicate links.
                    if (taskEntity.RelatedEntityList.FirstOrDefault(r => r.RelatedEntityId == taskDtoRelEnt.RelatedEntityId) == null)
                    {
                        taskEntity.RelatedEntityList.Add(taskDtoRelEnt);
                    }
                }
            }

            if (taskDto.CurrentStatus == TaskStatus.Handled)
            {
                // Contact history and note removal happen only when the task becomes Handled. A
                // null contact history request means nothing is sent.
                var contactHistoryRequest = CreateContactHistory.GetContactHistory(taskEntity, taskHistory, userId, requestMessage.RoleId);
                if (contactHistoryRequest != null)
                {
                    contactHistoryRequest.SessionId = requestMessage.SessionId;
                    contactHistoryRequest.UserId = requestMessage.UserId;
                    contactHistoryRequest.UICulture = requestMessage.UICulture;
                    contactHistoryRequest.MessageId = requestMessage.MessageId;
                    await AldevikBus.Send(_bus, ComponentQueueName.CONTACT_HISTORY_CDR, contactHistoryRequest);
                }

                //Remove the note if the main entity is a note
                if (taskDto.MainEntityType == MainEntityType.Note && !string.IsNullOrEmpty(taskDto.MainEntityId))
                {
                    await SendDeleteNoteRequestMessage(taskDto.MainEntityId, requestMessage);
                }
            }
        }

        private void SaveTaskHistory(string taskId, TaskDto taskDto, ref TaskHistory taskHistory, IPersistenceManager persistenceManager)
        {
            var taskHistoryEntityList = TaskHistory.FromDto(taskDto.TaskHistoryList);
            // Only the first history entry in the DTO is stored; any further entries are ignored.
            if (taskHistoryEntityList!=null && taskHistoryEntityList.Any())
            {
                taskHistory = taskHistoryEntityList.First();
                // The handler DTOs are copied before the list is cleared, so the history is saved
                // without them. Each handler is then saved separately with the Id of the saved
                // history.
                var taskHandlerList = TaskHandler.ToDto(taskHistory.TaskHandlerList);
                taskHistory.TaskId = taskId;
                taskHistory.TaskHandlerList.Clear();
                // The reason comes from the DTO's Result, not from the entity, so an auto-handled
                // task keeps the user's answer in its history while the task itself holds the
                // default answer.
                taskHistory.Reason = taskDto.Result;
                taskHistory.ReasonFreeText = taskDto.ResultFreeText;
                persistenceManager.Save(taskHistory);

                foreach (TaskHandler taskHandler in TaskHandler.FromDto(taskHandlerList))
                {
                    taskHandler.TaskHistoryId = taskHistory.Id;
                    persistenceManager.Save(taskHandler);
                }
            }
        }

        private void SaveTaskAttachments(TaskDto taskDto, IPersistenceManager persistenceManager)
        {
            _logger.Debug(">> SaveTaskAttachments");
            try
            {
                // Only FileUpload tasks with at least one attachment are processed. Any exception
                // is logged and swallowed, so a failed upload does not stop the task update.
                if (taskDto != null
                    && taskDto.AttachmentList != null
                    && taskDto.AttachmentList.Count > 0
                    && taskDto.TaskType == TaskType.FileUpload)
                {
                    FileManager fileManager = new FileManager();
                    foreach (Core.Dtos.AttachmentDto attachmentDto in taskDto.AttachmentList)
                    {
                        // Attachments already on the server are skipped. The others are expected
                        // as files in the application temp folder, named by FileName.
                        if (!attachmentDto.OnServer)
                        {
                            _logger.Debug($"Found task attachment which is not on server: {attachmentDto.Name}");
                            string tempFolder = StringFunctions.GetApplicationTempFolderPath();
                            string fullPath = Path.Combine(tempFolder, attachmentDto.FileName);
                            // File names that resolve outside the temp folder, for example
                            // "..\\x.txt", are logged and skipped while the remaining attachments
                            // continue.
                            if (!IsPathInsideFolder(tempFolder, fullPath))
                            {
                                _logger.Error($"Task attachment file name does not resolve inside the temp folder: {attachmentDto.FileName}");
                                continue;
                            }
                            string result = fileManager.CreateFile(attachmentDto.Name, fullPath, taskDto.CreatedById, persistenceManager);
                            // A non-empty result from CreateFile is used as the id of a new
                            // attachment link on the DTO.
                            if (!string.IsNullOrEmpty(result))
                            {
                                taskDto.RelatedEntityList.Add(new RelatedEntityDto()
                                {
                                    RelatedEntityId = result,
                                    EntityType = EntityFqdn.Enum_AttachmentLink,
                                    ObjectSource = "Dorneno.Kcs.Files.Cdr"
                                });
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            _logger.Debug("<< SaveTaskAttachments");
        }

        private static bool IsPathInsideFolder(string folder, string path)
        {
            // Both paths are resolved to full form before comparing. For example, folder
            // "/tmp/app" becomes "/tmp/app/", so "/tmp/app/../x" resolving to "/tmp/x" is
            // rejected. The added separator also stops "/tmp/app2/x" from matching. The comparison
            // ignores case.
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }
            return Path.GetFullPath(path).StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        private async Task SendDeleteNoteRequestMessage(string noteId, Message requestMessage)
        {
            // The request only names the note by EntityId. The notes component is expected to act
            // on it as a deletion.
            ProcessBaseInfomationRequest deleteNoteRequest = new ProcessBaseInfomationRequest
            {
                SessionId = requestMessage.SessionId,
                UserId = requestMessage.UserId,
                MessageId = requestMessage.MessageId,
                UICulture = requestMessage.UICulture,
                LogOnName = requestMessage.LogOnName,
                EntityId = noteId,
                FromHandler = "Dorneno.Kcs.Tasks.Cdr"
            };
            await AldevikBus.Send(_bus, ComponentQueueName.NOTES_CDR, deleteNoteRequest);
        }
    }
}
