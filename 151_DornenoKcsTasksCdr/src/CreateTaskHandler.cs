/*
 * Creates tasks from two kinds of bus message. A ProcessBaseInfomationRequest carries a task-type
 * flag and a description in EntityId, plus a list of BaseDto items; the handler builds an
 * AssignmentDto or ReportImprovementDto from them, saves it, replies with an ActionResponse to the
 * notes queue and sends an improvement email. A CreateTaskRequest carries a finished TaskDto. It
 * is saved, merged with any previously saved version, and answered with a CreateTaskResponse;
 * email, linked-item requests and entity history follow. Both paths save through
 * CreateTaskData(TaskDto, Task), which holds a static lock while it assigns a reference number and
 * writes the task and its history, handler, related-entity and meeting-room rows through one
 * persistence manager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Task = System.Threading.Tasks.Task;
using Dorneno.ActionableMessages.Client;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Serialization;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Tasks.Entities;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using log4net;
using Dorneno.Kcs.Core.Entities;
using StringFunctions = Dorneno.Kcs.Core.Global.StringFunctions;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.Tasks.Messages;
using Dorneno.Kcs.Documents.Messages;
using System.Globalization;
using Dorneno.Kcs.Users.Authorization;

namespace Dorneno.Kcs.Tasks.Cdr
{
    /// <summary>
    /// Rebus handler for both message types; every outgoing message goes through the bus passed to
    /// the constructor.
    /// </summary>
    public class CreateTaskHandler : IHandleMessages<CreateTaskRequest>, IHandleMessages<ProcessBaseInfomationRequest>
    {
        private readonly IBus _bus;

        public IBus Bus { get { return _bus; } }
        private readonly ILog _logger = LogManager.GetLogger(typeof(CreateTaskHandler));
        /// <summary>
        /// Static, so every handler instance in the process shares the lock in CreateTaskData; it
        /// keeps the read of the highest reference number and the save that uses it together.
        /// </summary>
        private static readonly object SyncRoot = new object();
        public CreateTaskHandler(IBus bus)
        {
            _bus = bus;
        }

        /// <summary>
        /// EntityId is expected in the form "flag;description". A null message gets no reply, and
        /// neither does an empty EntityId. On success the reply carries the new task id; any
        /// exception is logged and answered with an Error reply.
        /// </summary>
        public async Task Handle(ProcessBaseInfomationRequest message)
        {
            if (message != null)
            {
                try
                {
                    if (!string.IsNullOrEmpty(message.EntityId))
                    {
                        string[] descriptionAndTaskType = message.EntityId.Split(';');
                        if (descriptionAndTaskType.Any())
                        {
                            // Only the exact text "0" selects Assignment; any other flag gives
                            // ReportImprovement. Split cuts at every semicolon, so "0;a;b" gives
                            // an assignment whose description is just "a".
                            TaskType taskType = descriptionAndTaskType[0] == "0" ? TaskType.Assignment : TaskType.ReportImprovement;
                            TaskDto taskData = CreateTaskData(taskType, message, descriptionAndTaskType[1]);
                            // Saved with no previous version, so isEditMode is false and the
                            // history reason becomes "Created".
                            Entities.Task taskEntity = CreateTaskData(taskData);

                            // Success means the saved entity has an Id, which the save step fills
                            // in.
                            if (taskEntity != null && !string.IsNullOrEmpty(taskEntity.Id))//success
                            {
                                await SendFinalResponse(ActionResult.Success, message, taskEntity.Id);
                                // The reply goes out before the email. SendEmailForImprovement
                                // logs its own errors, so an email failure does not turn this into
                                // an Error reply.
                                SendEmailForImprovement(taskEntity, taskData, message);
                            }
                            else
                            {
                                await SendFinalResponse(ActionResult.Error, message);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    _logger.Error(ex);
                    await SendFinalResponse(ActionResult.Error, message);
                }
            }
        }

        /// <summary>
        /// Copies the session, message, user and unique ids from the request so the receiver can
        /// match the reply. Handler is this class's full type name. taskId defaults to empty for
        /// error replies.
        /// </summary>
        private async Task SendFinalResponse(ActionResult result, Core.Messages.ProcessBaseInfomationRequest message, string taskId = "")
        {
            ActionResponse response = new ActionResponse
            {
                Result = result
            };
            response.EntityId = taskId;
            response.SessionId = message.SessionId;
            response.MessageId = message.MessageId;
            response.UserId = message.UserId;
            response.UniqueId = message.UniqueId;
            response.Handler = GetType().FullName;

            // Always sent to the NOTES_CDR queue, not to a return address taken from the request.
            await AldevikBus.Send(Bus, ComponentQueueName.NOTES_CDR, response);
        }

        /// <summary>
        /// Returns the first item whose lowercased ObjectSource contains type. Returns null for a
        /// null or empty list or when nothing matches. Only the source is lowercased, so type must
        /// be passed in lowercase, as "note" is.
        /// </summary>
        private BaseDto GetNoteEntity(List<BaseDto> baseDataList, string type)
        {
            BaseDto baseDto = null;
            if (baseDataList != null && baseDataList.Count > 0)
            {
                baseDto = baseDataList.FirstOrDefault(m => !string.IsNullOrEmpty(m.ObjectSource) && m.ObjectSource.ToLowerInvariant().IndexOf(type, StringComparison.Ordinal) > -1);
            }
            return baseDto;
        }

        /// <summary>
        /// Picks every item whose ObjectSource contains "employee" and whose Id has no semicolon,
        /// because ids with a semicolon are treated as related entities. Returns null, not an empty
        /// list, for a null or empty input.
        /// </summary>
        private List<BaseDto> GetTaskHandlerEntity(List<BaseDto> baseDataList)
        {
            List<BaseDto> baseDto = null;
            if (baseDataList != null && baseDataList.Count > 0)
            {
                baseDto = baseDataList.FindAll(m => !string.IsNullOrEmpty(m.ObjectSource) && m.ObjectSource.ToLowerInvariant().IndexOf("employee", StringComparison.Ordinal) > -1 && m.Id.ToLowerInvariant().IndexOf(";", StringComparison.Ordinal) == -1);
            }
            return baseDto;
        }

        /// <summary>
        /// Picks the items whose Id has the "id;type" form that CreateTaskData parses into related
        /// entities. Returns null for a null or empty input.
        /// </summary>
        private List<BaseDto> GetRelatedEntityAgainstNote(List<BaseDto> baseDataList)
        {
            List<BaseDto> baseDto = null;
            if (baseDataList != null && baseDataList.Count > 0)
            {
                baseDto = baseDataList.FindAll(m => !string.IsNullOrEmpty(m.Id) && m.Id.ToLowerInvariant().IndexOf(";", StringComparison.Ordinal) > -1);
            }
            return baseDto;
        }

        /// <summary>
        /// The creator fields are always set. The schedule, status, description and type are only
        /// filled when BaseList holds a note item, and TaskType is not assigned otherwise. History,
        /// handlers and related entities are only added when at least one employee item is present
        /// as well.
        /// </summary>
        private TaskDto CreateTaskData(TaskType taskType, ProcessBaseInfomationRequest message, string description)
        {
            // Stays in use if taskType matches neither case of the switch.
            TaskDto taskDto = new AssignmentDto();

            switch (taskType)
            {
                case TaskType.Assignment:
                    taskDto = new AssignmentDto();
                    break;
                case TaskType.ReportImprovement:
                    taskDto = new ReportImprovementDto();
                    break;

            }

            taskDto.RelatedEntityFqdn = EntityFqdn.ContactView;
            // Uses local time through DateTime.Now, as do all the dates set in this method.
            taskDto.CreatedDate = DateTime.Now;
            taskDto.CreatedById = message.UserId;
            // The creator's display text comes from the employee lookup; if no employee is found,
            // CreatedBy stays unset.
            var employeeDto = Global.GetEmployeeById(message.UserId);
            if (employeeDto != null)
            {
                taskDto.CreatedBy = new BaseDto() { StringRepresentation = employeeDto.StringRepresentation };
            }
            var note = GetNoteEntity(message.BaseList, "note");
            // With no note, MainEntityId is the empty string while MainEntityType is still Note.
            taskDto.MainEntityId = note?.Id ?? string.Empty;
            taskDto.MainEntityType = MainEntityType.Note;
            taskDto.MainEntityObject = note;

            if (note != null)
            {
                taskDto.MainEntitySource = note.ObjectSource;
                // The callback window starts and ends at the moment of creation, and the attempt
                // count starts at zero.
                taskDto.RequiredCallbackDate = DateTime.Now;
                taskDto.CallBetweenStartDate = DateTime.Now;
                taskDto.CallBetweenEndDate = DateTime.Now;
                taskDto.CallbackAttemptCount = 0;
                taskDto.CurrentStatus = TaskStatus.Unhandled;
                // The description taken from EntityId may hold HTML and is stored as plain text.
                taskDto.CustomerQuestion = HtmlParser.ToPlaintext(description);
                taskDto.Priority = 2;
                taskDto.ReasonForForward = "";
                taskDto.Result = "";
                taskDto.TaskType = taskType;
                taskDto.CreateTaskAction = CreateTaskAction.Direct;


                // One history entry records the Unhandled status and collects a TaskHandlerDto for
                // each employee item.
                TaskHistoryDto taskHistoryDto = new TaskHistoryDto
                {
                    DateRecorded = DateTime.Now,
                    Status = TaskStatus.Unhandled,
                    CreatedById = message.UserId,
                    TaskHandlerList = new List<TaskHandlerDto>()
                };
                string allHandlers = string.Empty;
                string handler = string.Empty;
                // Every employee item becomes a TaskHandlerDto in the history entry, whatever its
                // surname lookup returns.
                List<BaseDto> taskHandlersList = GetTaskHandlerEntity(message.BaseList);
                if (taskHandlersList != null && taskHandlersList.Count > 0)
                {
                    foreach (BaseDto baseDto in taskHandlersList)
                    {
                        if (baseDto != null)
                        {

                            // Looked up by handler id; only this value feeds
                            // CurrentHandlerTextList.
                            string loggedInEmployeeSurname = Global.FetchEmployeePropertyUsingEmployeeId(baseDto.Id, "Surname");
                            TaskHandlerDto taskHandler = new TaskHandlerDto
                            {
                                HandlerId = baseDto.Id,
                                HandlerType = TaskHandlerType.Employee,
                                HandlerObject = baseDto,
                            };
                            taskHistoryDto.TaskHandlerList.Add(taskHandler);
                            // A handler with no surname is left out of the handler text.
                            if (string.IsNullOrEmpty(loggedInEmployeeSurname))
                            {
                                continue;
                            }
                            handler = loggedInEmployeeSurname;
                            if (string.IsNullOrEmpty(allHandlers))
                            {
                                allHandlers = handler;
                            }
                            else
                            {
                                // Surnames "A" and "B" give "A, B". The empty check is on
                                // allHandlers, so a skipped first handler never leaves a leading
                                // comma.
                                allHandlers = allHandlers + ", " + handler;
                            }
                        }
                    }
                    // These assignments sit inside the handler check. With no employee items the
                    // DTO gets no history list and no related entities, not even the note.
                    taskDto.CurrentHandlerTextList = allHandlers;
                    taskDto.TaskHistoryList = new List<TaskHistoryDto>() { taskHistoryDto };
                    taskDto.RelatedEntityList = new List<RelatedEntityDto>();
                    List<BaseDto> relatedEntityLists = GetRelatedEntityAgainstNote(message.BaseList);
                    if (relatedEntityLists != null && relatedEntityLists.Count > 0)
                    {
                        foreach (BaseDto baseDto in relatedEntityLists)
                        {
                            if (baseDto != null && !string.IsNullOrEmpty(baseDto.Id))
                            {
                                // For an Id of "abc;Email", the related id is "abc" and the text
                                // "Email" goes to StringFunctions.ToEntityFqdn for the entity
                                // type.
                                string[] idAndType = baseDto.Id.Split(';');
                                if (idAndType.Any())
                                {
                                    RelatedEntityDto relatedEntityDto = new RelatedEntityDto
                                    {
                                        EntityType = StringFunctions.ToEntityFqdn(idAndType[1]),
                                        RelatedEntityId = idAndType[0],
                                        ObjectSource = baseDto.ObjectSource,
                                    };
                                    taskDto.RelatedEntityList.Add(relatedEntityDto);
                                }
                            }
                        }
                    }

                    // The note itself is added last, as a Note-type related entity.
                    RelatedEntityDto taskRelatedEntityDto = new RelatedEntityDto
                    {
                        EntityType = EntityFqdn.Note,
                        RelatedEntityId = note.Id,
                        ObjectSource = note.ObjectSource
                    };
                    taskDto.RelatedEntityList.Add(taskRelatedEntityDto);
                }
            }
            return taskDto;
        }


        /// <summary>
        /// Handles creating or editing a task from a full DTO; a null TaskDto is ignored with no
        /// reply. Any exception is logged and, if a bus is present, sent as a
        /// TaskBusinessExceptionMessage to the request's ReturnAddress.
        /// </summary>
        public async Task Handle(CreateTaskRequest requestMessage)
        {
            try
            {
                if (requestMessage.TaskDto != null)
                {
                    await CreateTask(requestMessage);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                if (_bus != null)
                {
                    BusinessExceptionMessage exceptionMessage =
                        ExceptionTransmitter.GetMessageUsingException<TaskBusinessExceptionMessage>(requestMessage, ex);
                    await AldevikBus.Send(_bus, requestMessage.ReturnAddress, exceptionMessage);
                }
            }
        }

        /// <summary>
        /// MessageId comes from the Rebus correlation-id header of the current message context, so
        /// this must run while a message is being handled. The message actually sent is built by
        /// MessageExtension.InstantiateFrom from this response and the request.
        /// </summary>
        private async Task SendCreateTaskResponseMessage(ActionResult result, string taskId, CreateTaskRequest createTaskRequest)
        {
            _logger.Debug("Sending CreateTaskResponse");
            CreateTaskResponse createTaskResponse = new CreateTaskResponse
            {
                Result = result,
                TaskId = taskId,
                EntityId = taskId,
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                SessionId = createTaskRequest.SessionId,
                UserId = createTaskRequest.UserId,
                UniqueId = createTaskRequest.UniqueId,
            };
            CreateTaskResponse response = MessageExtension.InstantiateFrom(createTaskResponse, createTaskRequest);
            await AldevikBus.Send(_bus, createTaskRequest.ReturnAddress, response);
            // Only a successful response that carries a task id goes on to LogReportHandler, which
            // is called directly rather than through the bus.
            if (result == ActionResult.Success)
            {
                if (!string.IsNullOrEmpty(response.EntityId))
                {
                    LogReportHandler logReportHandler = new LogReportHandler(_bus);
                    await logReportHandler.Handle(response);
                }
            }
        }
        /// <summary>
        /// The previous version is read before saving, both to keep the creator on edits and to
        /// give the history log the old state. The response is sent right after the save, ahead of
        /// the email and linked-item steps.
        /// </summary>
        private async Task CreateTask(CreateTaskRequest requestMessage)
        {
            Entities.Task previousSavedVersion = Global.GetTask(requestMessage.TaskDto.Id);

            if (previousSavedVersion == null)
            {
                // On a new task the requesting user becomes the creator; on an edit the stored
                // creator is kept, whatever the DTO carried.
                requestMessage.TaskDto.CreatedById = requestMessage.UserId;
            }
            else
            {
                requestMessage.TaskDto.CreatedById = previousSavedVersion.CreatedById;
            }
            Entities.Task taskEntity = CreateTaskData(requestMessage.TaskDto, previousSavedVersion);
            await SendCreateTaskResponseMessage(ActionResult.Success, taskEntity.Id, requestMessage);
            // Report-improvement tasks use the improvement email. Every other type uses SendEmail,
            // which may shorten the call window first.
            if (requestMessage.TaskDto.TaskType != TaskType.ReportImprovement)
            {
                SendEmail(taskEntity, requestMessage.TaskDto, requestMessage);
            }
            else
            {
                SendEmailForImprovement(taskEntity, requestMessage.TaskDto, requestMessage);
            }

            // Linked documents and emails are only passed on for assignments.
            await ProcessLinkedItem(requestMessage);
            EntityHistoryHelper.LogTaskEntityHistory(taskEntity, previousSavedVersion, requestMessage, _bus);
        }

        /// <summary>
        /// Create-only overload used by the note path.
        /// </summary>
        private Entities.Task CreateTaskData(TaskDto taskData)
        {
            return CreateTaskData(taskData, null);
        }

        /// <summary>
        /// Maps the DTO onto a Task entity, merging it with savedEntity when one is given, and
        /// saves it with its details under SyncRoot. isEditMode needs a saved entity with a creator
        /// id and only picks the history reason. If FromDto yields null, nothing is saved and null
        /// is returned.
        /// </summary>
        private Entities.Task CreateTaskData(TaskDto taskData, Entities.Task savedEntity)
        {
            Entities.Task taskEntity = Entities.Task.FromDto(taskData, savedEntity);
            bool isEditMode = savedEntity != null && !string.IsNullOrEmpty(savedEntity.CreatedById);

            if (taskEntity != null)
            {
                lock (SyncRoot)
                {
                    using (PersistenceManager pManager = new PersistenceManager())
                    {
                        using (IPersistenceManager persistenceManager = pManager.CdrPersistenceManager())
                        {
                            // Runs for a task with no Id or a zero reference number, so an edited
                            // task that has both keeps its number.
                            if (string.IsNullOrEmpty(taskEntity.Id) || taskEntity.ReferenceNumber == 0)
                            {
                                SetNextReferenceNumber(taskEntity, persistenceManager);
                            }

                            // The child collections are cleared on the entity before its save;
                            // SaveTaskDetails then writes them from taskData, so the stored
                            // details always come from the DTO.
                            taskEntity.TaskHistoryList = null;
                            taskEntity.MeetingRoomList = null;
                            taskEntity.RelatedEntityList = null;

                            // This only runs when Id is null. An empty-string Id still gets a
                            // reference number above, and the mapping's uuid.hex generator gives
                            // it an Id of its own on save.
                            if (taskEntity.Id == null)
                            {
                                taskEntity.Id = Guid.NewGuid().ToString().Replace("-", "");
                            }
                            // Saving first gives the entity its final Id, which every detail row
                            // below uses.
                            persistenceManager.Save(taskEntity);
                            _logger.Debug("Task saved, now saving task details");
                            SaveTaskDetails(taskEntity.Id, taskData, persistenceManager, isEditMode);
                            _logger.Debug("Task detail saved, sending response");
                        }
                    }
                }
            }
            return taskEntity;
        }

        /// <summary>
        /// Reads the highest stored ReferenceNumber and adds one, so a maximum of 41 gives 42. If
        /// the maximum comes back null, Convert.ToInt32 turns it into 0 and the task gets 1. The
        /// query runs with a timeout of -1. Callers hold SyncRoot, so two saves in this process
        /// cannot read the same maximum.
        /// </summary>
        private void SetNextReferenceNumber(Entities.Task taskEntity, IPersistenceManager persistenceManager)
        {
            NHibernate.IQuery query =
                      persistenceManager.Session.CreateQuery("select max(t.ReferenceNumber) from Dorneno.Kcs.Tasks.Entities.Task t");
            query.SetTimeout(-1);
            IList result = query.List();

            if (result != null && result.Count > 0)
            {
                int refNum = Convert.ToInt32(result[0], CultureInfo.InvariantCulture);
                taskEntity.ReferenceNumber = refNum + 1;
            }
            else
            {
                taskEntity.ReferenceNumber = 1;
            }
        }

        /// <summary>
        /// Attachments come first because they can add File entries to taskDto.RelatedEntityList
        /// before that list is converted. History comes next, since new related entities need its
        /// id, and meeting rooms come last.
        /// </summary>
        private void SaveTaskDetails(string taskId, TaskDto taskDto, IPersistenceManager persistenceManager, bool isEditMode)
        {
            SaveTaskLocalAttachmentsAsFileEntities(taskDto, persistenceManager);
            string taskHistoryId = SaveTaskHistory(taskId, Entities.TaskHistory.FromDto(taskDto.TaskHistoryList), persistenceManager, isEditMode);
            SaveRelatedEntities(taskId, taskHistoryId, Entities.RelatedEntity.FromDto(taskDto.RelatedEntityList), persistenceManager);
            SaveMeetingRoomList(taskId, Entities.MeetingRoom.FromDto(taskDto.MeetingRoomList),
                persistenceManager);
        }

        /// <summary>
        /// Only the first history entry is saved. Its handlers are copied out as DTOs and cleared
        /// from the history. After the history is saved, they are saved as separate rows that point
        /// to its Id. Returns that Id, or empty when there is no history.
        /// </summary>
        private string SaveTaskHistory(string taskId, HashSet<TaskHistory> taskHistoryList, IPersistenceManager persistenceManager, bool isEditMode)
        {
            string taskHistoryId = string.Empty;
            if (taskHistoryList != null && taskHistoryList.Count > 0)
            {
                //Always get the first item
                TaskHistory taskHistory = taskHistoryList.First();
                List<TaskHandlerDto> taskHandlerDtoList = Entities.TaskHandler.ToDto(taskHistory.TaskHandlerList);

                taskHistory.TaskId = taskId;
                taskHistory.TaskHandlerList.Clear();
                // The reason depends only on isEditMode: "Created" for a new task and "Edited"
                // otherwise.
                taskHistory.Reason = !isEditMode ? "Created" : "Edited";
                persistenceManager.Save(taskHistory);
                taskHistoryId = taskHistory.Id;

                foreach (Entities.TaskHandler handler in Entities.TaskHandler.FromDto(taskHandlerDtoList))
                {
                    handler.TaskHistoryId = taskHistory.Id;
                    persistenceManager.Save(handler);
                }
            }
            return taskHistoryId;
        }

        /// <summary>
        /// Items without a RelatedEntityId are skipped. Every saved item is tied to the task. Only
        /// new items, which have no Id yet, take the history id just saved; existing ones keep
        /// their own. If no history was saved, new items get the empty string.
        /// </summary>
        private void SaveRelatedEntities(string newTaskId, string taskHistoryId, HashSet<Entities.RelatedEntity> relatedEntityList, IPersistenceManager persistenceManager)
        {
            if (relatedEntityList != null && relatedEntityList.Count > 0)
            {
                foreach (Entities.RelatedEntity taskRelatedEntity in relatedEntityList)
                {
                    if (!string.IsNullOrEmpty(taskRelatedEntity.RelatedEntityId))
                    {
                        taskRelatedEntity.TaskId = newTaskId;
                        taskRelatedEntity.TaskHistoryId = string.IsNullOrEmpty(taskRelatedEntity.Id) ? taskHistoryId : taskRelatedEntity.TaskHistoryId;
                        persistenceManager.Save(taskRelatedEntity);
                    }
                }
            }
        }

        /// <summary>
        /// Each room is tied to the task and saved; a null or empty set saves nothing.
        /// </summary>
        private void SaveMeetingRoomList(string newTaskId, HashSet<MeetingRoom> meetingRoomList, IPersistenceManager persistenceManager)
        {
            if (meetingRoomList != null && meetingRoomList.Count > 0)
            {
                foreach (MeetingRoom meetingRoom in meetingRoomList)
                {
                    meetingRoom.TaskId = newTaskId;
                    persistenceManager.Save(meetingRoom);
                }
            }
        }
        /// <summary>
        /// Unless the request asks to use the employee agenda time, the call window becomes 15
        /// minutes from its start: a 10:00 start gives a 10:15 end. The DTO is changed in place
        /// before the email is built. Errors are logged and not rethrown, so they do not fail the
        /// task.
        /// </summary>
        private void SendEmail(Entities.Task taskEntity, TaskDto taskDto, CreateTaskRequest requestMessage)
        {
            try
            {
                if (taskEntity != null && taskDto != null)
                {
                    if (!requestMessage.IsUseTimeForEmployeeAgenda)
                    {
                        if (taskDto.CallBetweenStartDate.HasValue)
                        {
                            taskDto.CallBetweenEndDate = taskDto.CallBetweenStartDate.Value.AddMinutes(15);
                        }
                    }
                    SendEmailHelper sendEmailHelper = new SendEmailHelper(requestMessage, _bus);
                    sendEmailHelper.SendEmail(taskEntity, taskDto);
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
            }
        }

        /// <summary>
        /// Takes a base Message so both request types can use it. MainEntityObject is cleared
        /// before the email is built, which on the note path drops the note BaseDto. Errors are
        /// only logged.
        /// </summary>
        private void SendEmailForImprovement(Entities.Task taskEntity, TaskDto taskDto, Message requestMessage)
        {
            try
            {
                if (taskEntity != null && taskDto != null)
                {
                    SendEmailHelper sendEmailHelper = new SendEmailHelper(requestMessage, _bus);
                    taskDto.MainEntityObject = null;
                    sendEmailHelper.SendEmail(taskEntity, taskDto);
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
            }
        }

        /// <summary>
        /// For an assignment, each Documents entry sends a ProcessDocumentRequest. Each Email entry
        /// sends an AssignEmailRequest to the first handler of the first history entry. One try
        /// block covers the whole loop, so an exception on any item stops the rest and is only
        /// logged.
        /// </summary>
        private async Task ProcessLinkedItem(CreateTaskRequest requestMessage)
        {
            try
            {
                if (requestMessage.TaskDto.TaskType == TaskType.Assignment && requestMessage.TaskDto.RelatedEntityList != null && requestMessage.TaskDto.RelatedEntityList.Any())
                {
                    foreach (RelatedEntityDto _relatedEntity in requestMessage.TaskDto.RelatedEntityList)
                    {
                        if (_relatedEntity.EntityType == EntityFqdn.Documents)
                        {
                            await SendProcessDocumentRequest(_relatedEntity, requestMessage);
                        }
                        else
                        if (_relatedEntity.EntityType == EntityFqdn.Email)
                        {
                            await SendAssignEmailRequest(_relatedEntity.RelatedEntityId, requestMessage.TaskDto.TaskHistoryList[0].TaskHandlerList[0].HandlerId, requestMessage);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }


        /// <summary>
        /// Sends the document id and source to the DOCUMENTS_VELVIVIA queue, with the user, message
        /// and session ids copied from the request.
        /// </summary>
        private async Task SendProcessDocumentRequest(RelatedEntityDto relatedEntityDto, Message message)
        {
            _logger.Debug(">> SendProcessDocumentRequest");

            ProcessDocumentRequest moveDocumentRequestMessage = new ProcessDocumentRequest
            {
                UserId = message.UserId,
                MessageId = message.MessageId,
                SessionId = message.SessionId,
                FromHandler = "Dorneno.Kcs.Tasks.Cdr",
                DocumentDto = new Documents.Dtos.DocumentDto
                {
                    Id = relatedEntityDto.RelatedEntityId,
                    ObjectSource = relatedEntityDto.ObjectSource
                }
            };

            await AldevikBus.Send(Bus, ComponentQueueName.DOCUMENTS_VELVIVIA, moveDocumentRequestMessage);
            _logger.Debug("<< SendProcessDocumentRequest");
        }

        /// <summary>
        /// Asks the EMAIL_COORDINATOR queue to assign the email to the given handler id, with the
        /// request's user, message and session ids.
        /// </summary>
        private async Task SendAssignEmailRequest(string emailUniqueId, string handlerId, Message message)
        {
            _logger.Debug(">> SendAssignEmailRequest");

            AssignEmailRequest request = new AssignEmailRequest
            {
                UserId = message.UserId,
                MessageId = message.MessageId,
                SessionId = message.SessionId,
                EmailUniqueId = emailUniqueId,
                SelectedUserId = handlerId,
                FromHandler = "Dorneno.Kcs.Tasks.Cdr"
            };

            await AldevikBus.Send(Bus, ComponentQueueName.EMAIL_COORDINATOR, request);
            _logger.Debug("<< SendAssignEmailRequest");
        }

        /// <summary>
        /// Only Collaboration tasks with attachments are handled here. Each attachment not yet on
        /// the server is read from the application temp folder by file name and stored through
        /// FileManager.CreateFile. It is then added to taskDto.RelatedEntityList as a File entry,
        /// so SaveRelatedEntities links it to the task. Errors are logged and the task is still
        /// saved.
        /// </summary>
        private void SaveTaskLocalAttachmentsAsFileEntities(TaskDto taskDto, IPersistenceManager persistenceManager)
        {
            _logger.Debug(">> SaveTaskLocalAttachmentsAsFileEntities");
            try
            {
                if (taskDto != null && taskDto.TaskType == TaskType.Collaboration && taskDto.AttachmentList != null && taskDto.AttachmentList.Count > 0)
                {
                    FileManager fileManager = new FileManager();

                    foreach (AttachmentDto attachmentDto in taskDto.AttachmentList)
                    {
                        if (!attachmentDto.OnServer)
                        {
                            _logger.Debug("Found task attachment which is not on server: " + attachmentDto.Name);
                            string tempFolder = StringFunctions.GetApplicationTempFolderPath();
                            string localSource = Path.Combine(tempFolder, attachmentDto.FileName);
                            // Path.Combine returns the second part as it is when that part is
                            // absolute, and ".." segments can climb out of the folder; such names
                            // are skipped with a warning.
                            if (!IsWithinFolder(tempFolder, localSource))
                            {
                                _logger.Warn("Task attachment file name points outside the temp folder: " + attachmentDto.FileName);
                                continue;
                            }
                            string newFileEntityId = fileManager.CreateFile(attachmentDto.Name, localSource, taskDto.CreatedById, persistenceManager);
                            // An empty id from CreateFile adds no related entity for that
                            // attachment.
                            if (!string.IsNullOrEmpty(newFileEntityId))
                            {
                                taskDto.RelatedEntityList.Add(new RelatedEntityDto()
                                {
                                    RelatedEntityId = newFileEntityId,
                                    EntityType = EntityFqdn.File,
                                    ObjectSource = "Dorneno.Kcs.Files.Cdr",
                                    StringRepresentation = attachmentDto.Name,
                                });
                            }
                        }
                    }
                }//EO if (taskDto != null && taskDto.TaskType == TaskType.Collaboration && taskDto.AttachmentList != null && taskDto.AttachmentList.Count > 0)
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
            }

            _logger.Debug("<< SaveTaskLocalAttachmentsAsFileEntities");
        }//EO SaveTaskLocalAttachmentsAsFileEntities()

        /// <summary>
        /// Resolves both paths to full form and compares the prefix without regard to case. The
        /// trailing separator stops a sibling folder such as "temp2" from passing as inside "temp".
        /// An empty folder stands for the current directory.
        /// </summary>
        private static bool IsWithinFolder(string folder, string path)
        {
            string baseFull = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
            if (!baseFull.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
            {
                baseFull += Path.DirectorySeparatorChar;
            }
            return Path.GetFullPath(path).StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }
    }
}
