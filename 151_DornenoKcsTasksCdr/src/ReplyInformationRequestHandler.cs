/*
 * Handles a ReplyIRRequest arriving over Rebus by marking the referenced task as replied and
 * storing the reply's history, attachments and related entities through one CDR persistence
 * manager. Handle finds the task by id with an HQL query. When the task is found, the steps run in
 * a fixed order: task status, task history, attachments, related entities, the reply response to
 * the hub, a contact history request, then a notification email. SaveTaskAttachments appends
 * document links to the DTO's RelatedEntityList, and SaveRelatedEntities then stores them, so
 * those two calls must stay in that order. Any exception that escapes the steps is logged and
 * turned into a TaskBusinessExceptionMessage sent to the request's ReturnAddress.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Tasks.Entities;
using Dorneno.Kcs.Tasks.Messages;
using log4net;
using NHibernate;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System.IO;
using Dorneno.Kcs.ContactHistory.Dtos;
using Dorneno.Kcs.ContactHistory.Messages;

namespace Dorneno.Kcs.Tasks.Cdr
{
    public class ReplyInformationRequestHandler : IHandleMessages<ReplyIRRequest>
    {
        private readonly IBus _bus;
        public IBus Bus { get { return _bus; } }
        /// <summary>
        /// The logger is obtained for HandleTaskHandler's type, so entries from this class appear
        /// under that logger name.
        /// </summary>
        private readonly ILog _logger = LogManager.GetLogger(typeof(HandleTaskHandler));

        /// <summary>
        /// Initializes a new instance of the ReplyInformationRequestHandler class
        /// </summary>
        /// <param name="bus">Reference to the IBus</param>
        public ReplyInformationRequestHandler(IBus bus)
        {
            _bus = bus;
        }

        /// <summary>
        /// Handles the ReplyIRRequest and send handled task status response
        /// </summary>
        /// <param name="message">ReplyIRRequest</param>
        public async System.Threading.Tasks.Task Handle(ReplyIRRequest message)
        {
            try
            {
                using (PersistenceManager PM = new PersistenceManager())
                {
                    using (IPersistenceManager CdrPersistenceManager = PM.CdrPersistenceManager())
                    {
                        // The task id is bound as a parameter rather than placed in the query
                        // text.
                        IQuery selectQuery = CdrPersistenceManager.Session.CreateQuery("select cn from Dorneno.Kcs.Tasks.Entities.Task cn where cn.Id=:TaskId");

                        selectQuery.SetParameter("TaskId", message.TaskDto.Id);
                        selectQuery.SetTimeout(-1); // no timeout! -1 is defined as infinite by Microsoft.

                        // Find the task
                        IList<Dorneno.Kcs.Tasks.Entities.Task> taskEntryList = selectQuery.List<Tasks.Entities.Task>();
                        // When no task matches, nothing is saved and neither a response nor an
                        // error message is sent.
                        if (taskEntryList != null && taskEntryList.Count > 0)
                        {
                            // There should be only one task
                            Dorneno.Kcs.Tasks.Entities.Task taskEntity = taskEntryList[0];
                            taskEntity.CurrentStatus = TaskStatus.Replied;

                            // Save the task
                            CdrPersistenceManager.Save(taskEntity);

                            // Save the TaskHistory on Task    
                            TaskHistory taskHistory = SaveTaskHistory(message.TaskDto, CdrPersistenceManager);

                            // Save the attachments if not exists
                            SaveTaskAttachments(message.TaskDto, taskHistory != null ? taskHistory.CreatedById : null, CdrPersistenceManager);

                            // Save the RelatedEntities
                            SaveRelatedEntities(message.TaskDto, taskHistory != null ? taskHistory.Id : null, CdrPersistenceManager);

                            // The result is always Success here, and it is sent before the contact
                            // history and notification steps; a later exception still reaches the
                            // catch, which then sends an exception message after this success
                            // response.
                            await SendReplyIRResponseMessage(ActionResult.Success, taskEntity.Id, message);
                            // Contact history needs the saved history entry, so it is skipped when
                            // the request carried none.
                            if (taskHistory != null)
                            {
                                await SaveContactHistory(taskEntity, taskHistory, message);
                            }

                            //send notification
                            SendNotificationMessage(taskEntity, message);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The catch covers failures from the query, the saves and all the sends alike.
                _logger.Error(ex);
                if (_bus != null)
                {
                    BusinessExceptionMessage response = Core.Exceptions.ExceptionTransmitter.GetMessageUsingException<TaskBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(_bus, message.ReturnAddress, response);
                }
            }
        }

        /// <summary>
        /// method to Send notification message
        /// </summary>
        /// <param name="taskEntity">Task entity</param>
        /// <param name="message">ReplyIRRequest</param>
        private void SendNotificationMessage(Dorneno.Kcs.Tasks.Entities.Task taskEntity, ReplyIRRequest message)
        {
            SendEmailHelper helper = new SendEmailHelper(message, _bus);
            // SendEmail runs synchronously inside Handle, so its exceptions reach Handle's catch.
            helper.SendEmail(taskEntity, message.TaskDto);
        }

        /// <summary>
        /// Save TaskHistory
        /// </summary>
        /// <param name="taskDto">TaskDto</param>
        /// <param name="persistenceManager">Persistencemanager</param>
        /// <returns> The taskHistory Entity </returns>
        private TaskHistory SaveTaskHistory(TaskDto taskDto, IPersistenceManager persistenceManager)
        {
            // A null or empty history list makes this method return null, and the caller then
            // passes null ids to the attachment and related entity steps.
            HashSet<TaskHistory> taskHistoryEntities = TaskHistory.FromDto(taskDto.TaskHistoryList);
            if (taskHistoryEntities != null && taskHistoryEntities.Count > 0)
            {
                // There should be only one task history item
                TaskHistory taskHistory = taskHistoryEntities.First();

                // Handlers are copied to DTOs first because the entity list is cleared below; the
                // saved handlers are rebuilt from this copy.
                List<TaskHandlerDto> taskHandlerDtoList = Dorneno.Kcs.Tasks.Entities.TaskHandler.ToDto(taskHistory.TaskHandlerList);

                // Save task history
                taskHistory.TaskId = taskDto.Id;

                // Clear the task handlers from the task history,
                // they will be saved in the next step
                taskHistory.TaskHandlerList.Clear();

                // Save the task history
                persistenceManager.Save(taskHistory);

                // Save the handlers
                foreach (TaskHandler taskHandler in Dorneno.Kcs.Tasks.Entities.TaskHandler.FromDto(taskHandlerDtoList))
                {
                    // Each handler is linked through taskHistory.Id as read after the history
                    // Save, so the history must be saved before its handlers.
                    taskHandler.TaskHistoryId = taskHistory.Id;

                    // Save the task handler
                    persistenceManager.Save(taskHandler);
                }

                // The returned entry supplies CreatedById for attachments and Id for related
                // entities.
                return taskHistory;
            }
            return null;
        }

        /// <summary>
        /// PersistAttachment if required.
        /// As after reply the attachments store on tempertory folder that 
        /// need to store in document location link with task system
        /// </summary>
        /// <param name="taskDto">TaskDto</param>
        /// <param name="createdById">AttachmentCreatedBy</param>
        /// <param name="persistenceManager">Persistencemanager</param>
        private void SaveTaskAttachments(TaskDto taskDto, string createdById, IPersistenceManager persistenceManager)
        {
            _logger.Debug(">> SaveTaskAttachments");
            // The try wraps the whole loop, so one failing attachment stops the remaining ones;
            // the error is only logged, and Handle continues with related entities.
            try
            {
                if (taskDto != null && taskDto.AttachmentList != null && taskDto.AttachmentList.Count > 0)
                {
                    FileManager ServerFileManager = new FileManager();

                    foreach (AttachmentDto attachment in taskDto.AttachmentList)
                    {
                        // Attachments already on the server are left as they are; only files still
                        // in the temporary folder are turned into documents.
                        if (attachment.OnServer == false)
                        {
                            // Attachment NOT on server
                            _logger.Debug("Found task attachment which is not on server: " + attachment.Name);

                            string tempFolderPath = StringFunctions.GetApplicationTempFolderPath();
                            // Path.Combine returns FileName itself when it is rooted, and a
                            // relative name may contain "..", so the combined path is resolved and
                            // checked before use.
                            string attachmentFilePath = Path.Combine(tempFolderPath, attachment.FileName);
                            // With temp folder C:\Temp, a FileName of "..\a.txt" resolves to
                            // C:\a.txt, falls outside the folder and is skipped with a warning.
                            if (IsInsideFolder(tempFolderPath, attachmentFilePath) == false)
                            {
                                _logger.Warn("Task attachment file is not inside the temporary folder: " + attachment.Name);
                                continue;
                            }
                            string documentId = ServerFileManager.CreateFile(attachment.Name, attachmentFilePath, createdById, persistenceManager);
                            // A null or empty id means no document was created, so no link is
                            // added.
                            if (string.IsNullOrEmpty(documentId) == false)
                            {
                                // The link is only added to the DTO here; SaveRelatedEntities
                                // stores it afterwards.
                                taskDto.RelatedEntityList.Add(new RelatedEntityDto
                                {
                                    RelatedEntityId = documentId,
                                    EntityType = EntityFqdn.DocumentLocationLink,
                                    ObjectSource = "Dorneno.Kcs.Files.Cdr",
                                    StringRepresentation = attachment.Name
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

        /// <summary>
        /// Checks whether a file path resolves to a location inside the given folder
        /// </summary>
        /// <param name="folderPath">Base folder</param>
        /// <param name="filePath">File path</param>
        /// <returns>True if the file lies inside the folder</returns>
        private static bool IsInsideFolder(string folderPath, string filePath)
        {
            // An empty or null folder path stands for the current directory.
            string fullFolderPath = Path.GetFullPath(string.IsNullOrEmpty(folderPath) ? "." : folderPath);
            // The trailing separator stops a sibling path such as C:\TempOld\x from matching the
            // folder C:\Temp.
            if (fullFolderPath.EndsWith(Path.DirectorySeparatorChar.ToString()) == false)
            {
                fullFolderPath += Path.DirectorySeparatorChar;
            }
            string fullFilePath = Path.GetFullPath(filePath);
            // Matching ignores case; GetFullPath can throw on an invalid path, and
            // SaveTaskAttachments' catch logs that exception.
            return fullFilePath.StartsWith(fullFolderPath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Save the RelatedEntities
        /// </summary>
        /// <param name="taskDto">TaskDto</param>
        /// <param name="taskHistoryId">TaskHistoryId</param>
        /// <param name="persistenceManager">Persistencemanager</param>
        private void SaveRelatedEntities(TaskDto taskDto, string taskHistoryId, IPersistenceManager persistenceManager)
        {
            HashSet<RelatedEntity> relatedEntityList = RelatedEntity.FromDto(taskDto.RelatedEntityList);
            if (relatedEntityList != null && relatedEntityList.Count > 0)
            {
                foreach (RelatedEntity relatedEntity in relatedEntityList)
                {
                    // Entries without a target id are skipped and not saved.
                    if (string.IsNullOrEmpty(relatedEntity.RelatedEntityId) == false)
                    {
                        relatedEntity.TaskId = taskDto.Id;
                        // Only new entries, those with an empty Id, take the current history id;
                        // existing entries keep their own TaskHistoryId. taskHistoryId is null
                        // when no history was saved.
                        relatedEntity.TaskHistoryId = string.IsNullOrEmpty(relatedEntity.Id) ? taskHistoryId : relatedEntity.TaskHistoryId;
                        persistenceManager.Save(relatedEntity);
                    }
                }
            }
        }

        private async System.Threading.Tasks.Task SaveContactHistory(Dorneno.Kcs.Tasks.Entities.Task taskEntity, TaskHistory taskHistory, Message requestMessage)
        {
            // Only user replies produce a contact moment; taskHistory is not null-checked here
            // because Handle calls this method only with a saved history.
            if (taskEntity != null && taskHistory.ReplyBy == TaskReplyBy.User)
            {
                ContactMomentDto contactMomentDto = CreateContactHistory.GetInformationResponse(taskEntity, taskHistory, taskHistory.CreatedById, requestMessage.RoleId);
                if (contactMomentDto != null)
                {
                    CreateContactHistoryRequest contactMomentRequest = new CreateContactHistoryRequest();
                    contactMomentRequest.ContactHistoryDto = contactMomentDto;
                    contactMomentRequest.SessionId = requestMessage.SessionId;
                    contactMomentRequest.UserId = requestMessage.UserId;
                    contactMomentRequest.UICulture = requestMessage.UICulture;
                    contactMomentRequest.MessageId = requestMessage.MessageId;

                    // The request goes to the contact history component's queue, not back to the
                    // sender.
                    await AldevikBus.Send(_bus, ComponentQueueName.CONTACT_HISTORY_CDR, contactMomentRequest);
                }
            }
        }

        /// <summary>
        /// Send the reply to hub
        /// </summary>
        /// <param name="result">ActionResult</param>
        /// <param name="taskId">TaskId</param>
        /// <param name="replyIRRequest">ReplyIRRequest</param>
        private async System.Threading.Tasks.Task SendReplyIRResponseMessage(ActionResult result, string taskId, ReplyIRRequest replyIRRequest)
        {
            // Requests with ResponseNotRequired set get no reply message at all.
            if (replyIRRequest.ResponseNotRequired == false)
            {
                _logger.Debug("Sending ReplyIRResponse");

                // MessageId is read from the Rebus correlation header of the message being
                // handled, so this works only inside handling, where MessageContext.Current is
                // set.
                ReplyIRResponse response = new ReplyIRResponse
                {
                    Result = result,
                    EntityId = taskId,
                    Handler = this.GetType().FullName,
                    MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                    SessionId = replyIRRequest.SessionId,
                    UserId = replyIRRequest.UserId,
                    UniqueId = replyIRRequest.UniqueId
                };

                // The object returned by InstantiateFrom is the one sent, not the one built above.
                response = response.InstantiateFrom(replyIRRequest);
                // Replies go to the hub's task queue, while failures in Handle go to the request's
                // ReturnAddress.
                await AldevikBus.Send(_bus, HubQueueName.TASK, response);
            }
        }
    }
}
