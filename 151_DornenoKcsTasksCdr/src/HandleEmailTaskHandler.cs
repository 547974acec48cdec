/*
 * Records emails that arrive in a bus request as replies to tasks in the CDR database, one email
 * at a time. An email with a reference number is matched to a task by that number. Any other email
 * is matched to an unhandled email-subtype task linked to the email's unique id. A matched task
 * gets the email body as its result and the status Replied, and SaveTaskDetails adds
 * related-entity, history and handler rows. A success response then goes to LogReportHandler,
 * while citizen-notification tasks are forwarded as a ReplyIRRequest instead. Any exception is
 * logged and, when a bus exists, reported to the TASK hub queue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.ContactHistory.Messages;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Tasks.Entities;
using Dorneno.Kcs.Tasks.Messages;
using log4net;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.SqlCommand;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;

namespace Dorneno.Kcs.Tasks.Cdr
{
    public class HandleEmailTaskHandler : IHandleMessages<HandleTaskRelatedEmailRequest>
    {
        /// <summary>
        /// Assigned only in the constructor, where the logger is created for this handler type.
        /// </summary>
        private ILog _logger;
        private readonly IBus _bus;

        /// <summary>
        /// Exposes the injected bus; the class itself uses the _bus field directly.
        /// </summary>
        public IBus Bus
        {
            get { return _bus; }
        }
        public HandleEmailTaskHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(HandleEmailTaskHandler));
        }

        /// <summary>
        /// Processing runs synchronously inside the try. An exception stops the loop, so the
        /// remaining emails in the list are not handled. Because the exception is caught and not
        /// rethrown, Rebus treats the message as handled rather than retrying it.
        /// </summary>
        public async System.Threading.Tasks.Task Handle(HandleTaskRelatedEmailRequest requestMessage)
        {
            try
            {
                HandleEmailTask(requestMessage);
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
                // Without a bus the failure is only logged and no TaskBusinessExceptionMessage is
                // sent.
                if (_bus != null)
                {
                    var message = ExceptionTransmitter.GetMessageUsingException<TaskBusinessExceptionMessage>(requestMessage, exception);
                    await AldevikBus.Send(_bus, HubQueueName.TASK, message);
                }
            }
        }

        /// <summary>
        /// A null or empty email list does nothing, and no response is produced.
        /// </summary>
        private void HandleEmailTask(HandleTaskRelatedEmailRequest requestMessage)
        {
            if (requestMessage.TaskRelatedEmailContentList != null && requestMessage.TaskRelatedEmailContentList.Count > 0)
            {
                _logger.Debug("Received a request to handle tasks. Count of the tasks to be handled is: " + requestMessage.TaskRelatedEmailContentList.Count);
                foreach (TaskRelatedEmailDto emailData in requestMessage.TaskRelatedEmailContentList)
                {
                    // A null or empty reference number sends the email to the related-item lookup
                    // instead.
                    if (!string.IsNullOrEmpty(emailData.ReferenceNumber))
                    {
                        HandleTaskByReferenceNumber(emailData, requestMessage);
                    }
                    else
                    {
                        HandleTaskByRelatedItem(emailData, requestMessage);
                    }
                }
            }
        }

        /// <summary>
        /// Uses its own persistence managers for this one email. Only the first task with the
        /// reference number is used. When no task matches, nothing is saved and no response is
        /// sent.
        /// </summary>
        private void HandleTaskByReferenceNumber(TaskRelatedEmailDto emailData, HandleTaskRelatedEmailRequest requestMessage)
        {
            using (PersistenceManager persistenceManager = new PersistenceManager())
            {
                using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                {
                    IQuery taskQuery = cdrPersistenceManager.Session.CreateQuery("select t from Dorneno.Kcs.Tasks.Entities.Task t where t.ReferenceNumber=:ReferenceNumber");
                    taskQuery.SetParameter<string>("ReferenceNumber", emailData.ReferenceNumber);
                    taskQuery.SetTimeout(-1);
                    IList<Task> tasks = taskQuery.List<Task>();
                    if (tasks != null && tasks.Count > 0)
                    {
                        Task task = tasks[0];
                        // Citizen-notification tasks are not changed here. They are handed to
                        // SendReplyIRRequest and the method returns before any save or response.
                        if (task.TaskType == TaskType.CitizenNotification)
                        {
                            SendReplyIRRequest(task, emailData, requestMessage);
                            return;
                        }
                        // Must be read before the status is overwritten on the next lines. If the
                        // task was already Replied, SaveTaskDetails later skips sending contact
                        // history a second time.
                        bool isFirstTimeRequest = task.CurrentStatus != TaskStatus.Replied;
                        task.Result = emailData.EmailBodyContent;
                        task.CurrentStatus = TaskStatus.Replied;
                        cdrPersistenceManager.Save<Task>(task);
                        string userId = "";
                        // Employee is kept when the history sorted by Global.CompareHistoryByDate
                        // has no first entry with at least one handler.
                        TaskHandlerType handlerType = TaskHandlerType.Employee;//Default Value
                        List<TaskHistoryDto> taskHistoryDtoList = TaskHistory.ToDto(task.TaskHistoryList);
                        taskHistoryDtoList.Sort(Global.CompareHistoryByDate);
                        if (taskHistoryDtoList != null && taskHistoryDtoList.Count > 0 && taskHistoryDtoList[0].TaskHandlerList != null && taskHistoryDtoList[0].TaskHandlerList.Count > 0)
                        {
                            handlerType = taskHistoryDtoList[0].TaskHandlerList[0].HandlerType;
                        }
                        // The handler type chooses how the sender's address becomes an id. For
                        // example, a Department handler resolves the address with
                        // GetDepartmentIdByEmail and the session. The resulting id becomes the
                        // creator of the new history row and the id of its handler.
                        if (handlerType == TaskHandlerType.Mailbox)
                        {
                            userId = Global.GetMailboxIdByEmail(emailData.EmailAddress);
                        }
                        else if (handlerType == TaskHandlerType.Department)
                        {
                            userId = Global.GetDepartmentIdByEmail(emailData.EmailAddress, requestMessage.SessionId);
                        }
                        else
                        {
                            userId = Global.GetEmployeeIdByEmail(emailData.EmailAddress, requestMessage.SessionId);
                        }
                        // Blocks on the async save so the surrounding using blocks stay open until
                        // it completes.
                        SaveTaskDetails(task, isFirstTimeRequest, cdrPersistenceManager, requestMessage, emailData, userId, handlerType).GetAwaiter().GetResult();
                        _logger.Debug("Sending HandleTaskResponse to report handler");
                        // MessageId is taken from the Rebus correlation header of the message
                        // being handled, so this needs an active Rebus message context.
                        HandleTaskResponse response = new HandleTaskResponse()
                        {
                            Result = ActionResult.Success,
                            EntityId = task.Id,
                            Handler = GetType().FullName,
                            MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                            SessionId = requestMessage.SessionId,
                            UserId = requestMessage.UserId,
                            UniqueId = requestMessage.UniqueId
                        };

                        // The response passed on is the one returned by InstantiateFrom applied to
                        // the request, not the object built above.
                        HandleTaskResponse handleTaskResponse = response.InstantiateFrom<HandleTaskRelatedEmailRequest, HandleTaskResponse>(requestMessage);
                        // The report handler is called in-process and awaited synchronously, not
                        // sent over the bus.
                        LogReportHandler logReportHandler = new LogReportHandler(_bus);
                        logReportHandler.Handle(handleTaskResponse).GetAwaiter().GetResult();
                    }
                }
            }
        }

        /// <summary>
        /// Sends a task DTO that carries only one new Replied history entry. That entry copies the
        /// handlers from the last entry of the converted history. Reminders and related entities
        /// are sent empty, and the email's attachments are attached. Nothing is saved locally. If
        /// the converted history is empty, Last throws, and Handle logs and reports the exception.
        /// </summary>
        private void SendReplyIRRequest(Task taskEntity, TaskRelatedEmailDto emailData, HandleTaskRelatedEmailRequest requestMessage)
        {
            TaskDto taskDto = Task.ToDto(taskEntity);
            if (taskDto != null)
            {
                TaskHistoryDto historyDto = new TaskHistoryDto();
                historyDto.DateRecorded = DateTime.Now;
                historyDto.Status = TaskStatus.Replied;
                // On this path the creator is the raw email address, not an id resolved from it.
                historyDto.CreatedById = emailData.EmailAddress;
                historyDto.ReasonFreeText = emailData.EmailBodyContent;
                historyDto.ReplyBy = TaskReplyBy.Mail;
                TaskHistoryDto prevTaskHistoryDto = taskDto.TaskHistoryList.Last<TaskHistoryDto>();
                historyDto.TaskHandlerList = new List<TaskHandlerDto>();
                foreach (TaskHandlerDto taskHandlerDto in prevTaskHistoryDto.TaskHandlerList)
                {
                    TaskHandlerDto taskHandlerDtoReply = new TaskHandlerDto();
                    taskHandlerDtoReply.HandlerId = taskHandlerDto.HandlerId;
                    taskHandlerDtoReply.HandlerType = taskHandlerDto.HandlerType;
                    // The handler object carries only the copied handler id.
                    taskHandlerDtoReply.HandlerObject = new BaseDto() { Id = taskHandlerDtoReply.HandlerId };
                    taskHandlerDtoReply.DepartmentId = taskHandlerDto.DepartmentId;
                    historyDto.TaskHandlerList.Add(taskHandlerDtoReply);
                }
                // Replacing the list drops the earlier history, so only the new reply entry is
                // sent.
                taskDto.TaskHistoryList = new List<TaskHistoryDto>();
                taskDto.TaskHistoryList.Add(historyDto);
                taskDto.TaskReminderList = new List<TaskReminderDto>();
                taskDto.RelatedEntityList = new List<RelatedEntityDto>();
                taskDto.AttachmentList = emailData.AttachmentList;
                taskDto.CurrentStatus = TaskStatus.Replied;

                ReplyIRRequest replyIRRequest = new ReplyIRRequest()
                {
                    TaskDto = taskDto,
                    SessionId = requestMessage.SessionId,
                    MessageId = requestMessage.MessageId,
                    ResponseNotRequired = true
                };

                // ResponseNotRequired is set and the send is awaited synchronously inside this
                // loop iteration.
                AldevikBus.Send(_bus, ComponentQueueName.TASKS_CDR, replyIRRequest).GetAwaiter().GetResult();
            }
        }

        private void HandleTaskByRelatedItem(TaskRelatedEmailDto emailData, HandleTaskRelatedEmailRequest requestMessage)
        {

            // Matches tasks whose status is Unhandled and whose subtype is Email. A task matches
            // when its main entity id or one of its related entity ids equals the email's unique
            // id. The left outer join keeps tasks that have no related entities, so they can still
            // match by MainEntityId.
            using (PersistenceManager persistenceManager = new PersistenceManager())
            {
                using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                {
                    //1. get tasks using RelatedEntityId from table RelatedEntity and then join with Tasks tables to get entities with status new
                    ICriteria criteria = cdrPersistenceManager.Session.CreateCriteria(typeof(Task), "Task").
                        CreateAlias("Task.RelatedEntityList", "re", JoinType.LeftOuterJoin).
                        Add(Restrictions.Eq("Task.CurrentStatus", TaskStatus.Unhandled)).
                        Add(Restrictions.Eq("Task.SubTaskType", SubTaskType.Email)).
                        Add(Restrictions.Or(
                            Restrictions.Eq("re.RelatedEntityId", emailData.EmailUniqueId),
                            Restrictions.Eq("Task.MainEntityId", emailData.EmailUniqueId)
                            ));
                    criteria.SetTimeout(0);
                    // The join returns one row per matching related entity. A task whose
                    // MainEntityId matches and that has three related entities comes back three
                    // times, and Distinct collapses that to one.
                    List<Task> tasks = criteria.List<Task>().Distinct().ToList();
                    if (tasks != null && tasks.Any())
                    {
                        // Only the first match is used. This path always passes true as
                        // isFirstTimeRequest, because an Unhandled task has not been replied to
                        // before.
                        Task task = tasks[0];
                        task.Result = emailData.EmailBodyContent;
                        task.CurrentStatus = TaskStatus.Replied;
                        cdrPersistenceManager.Save<Task>(task);
                        List<TaskHistoryDto> taskHistoryDtoList = TaskHistory.ToDto(task.TaskHistoryList);
                        taskHistoryDtoList.Sort(Global.CompareHistoryByDate);
                        // If the first sorted history entry has no handler, the task is still
                        // saved as Replied, but no details, contact history or response follow.
                        if (taskHistoryDtoList != null && taskHistoryDtoList.Count > 0 && taskHistoryDtoList[0].TaskHandlerList != null && taskHistoryDtoList[0].TaskHandlerList.Count > 0)
                        {
                            // Here the handler id and type come from the existing history rather
                            // than from the sender's email address.
                            SaveTaskDetails(task, true, cdrPersistenceManager, requestMessage, emailData, taskHistoryDtoList[0].TaskHandlerList[0].HandlerId, taskHistoryDtoList[0].TaskHandlerList[0].HandlerType).GetAwaiter().GetResult();

                            _logger.Debug("Sending HandleTaskResponse to report handler");
                            HandleTaskResponse response = new HandleTaskResponse()
                            {
                                Result = ActionResult.Success,
                                EntityId = task.Id,
                                Handler = GetType().FullName,
                                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                                SessionId = requestMessage.SessionId,
                                UserId = requestMessage.UserId,
                                UniqueId = requestMessage.UniqueId
                            };

                            HandleTaskResponse handleTaskResponse = response.InstantiateFrom<HandleTaskRelatedEmailRequest, HandleTaskResponse>(requestMessage);
                            LogReportHandler logReportHandler = new LogReportHandler(_bus);
                            logReportHandler.Handle(handleTaskResponse).GetAwaiter().GetResult();
                        }
                    }
                }
            }
        }


        /// <summary>
        /// UpdatedEmailUniqueId takes precedence over EmailUniqueId, so at most one related-entity
        /// row is added, and none when both are empty. The history row must be saved before the
        /// handler row, because the handler refers to taskHistory.Id.
        /// </summary>
        private async System.Threading.Tasks.Task SaveTaskDetails(Task taskEntity, bool isFirstTimeRequest, IPersistenceManager persistenceManager, HandleTaskRelatedEmailRequest requestMessage, TaskRelatedEmailDto relatedEmailDto, string userId, TaskHandlerType handlerType)
        {
            if (!string.IsNullOrEmpty(relatedEmailDto.UpdatedEmailUniqueId))
            {
                RelatedEntity updatedRelatedEntity = new RelatedEntity()
                {
                    RelatedEntityId = relatedEmailDto.UpdatedEmailUniqueId,
                    TaskId = taskEntity.Id,
                    EntityType = EntityFqdn.Email,
                    ObjectSource = relatedEmailDto.ObjectSource
                };
                persistenceManager.Save<RelatedEntity>(updatedRelatedEntity);
            }
            else if (!string.IsNullOrEmpty(relatedEmailDto.EmailUniqueId))
            {
                RelatedEntity relatedEntity = new RelatedEntity()
                {
                    RelatedEntityId = relatedEmailDto.EmailUniqueId,
                    TaskId = taskEntity.Id,
                    EntityType = EntityFqdn.Email,
                    ObjectSource = relatedEmailDto.ObjectSource
                };
                persistenceManager.Save<RelatedEntity>(relatedEntity);
            }

            TaskHistory taskHistory = new TaskHistory() { CreatedById = userId, DateRecorded = DateTime.Now, TaskId = taskEntity.Id };
            // The history is stored with an empty handler list. Its handler is saved as a separate
            // row linked through TaskHistoryId.
            taskHistory.TaskHandlerList.Clear();
            persistenceManager.Save<TaskHistory>(taskHistory);

            TaskHandler taskHandler = new TaskHandler() { HandlerId = userId, HandlerType = handlerType, TaskHistoryId = taskHistory.Id };
            persistenceManager.Save<TaskHandler>(taskHandler);

            // Contact history is sent only for a first reply, which lets a repeated
            // reference-number reply update the task without creating another contact entry.
            if (isFirstTimeRequest)
            {
                await SaveContactHistory(taskEntity.Id, taskHistory, persistenceManager, requestMessage, userId);
            }
        }


        /// <summary>
        /// Reloads the task by id on the given session and builds a contact-history request from it
        /// and the new history row. The request goes to the CONTACT_HISTORY_CDR queue. Nothing is
        /// sent when the session is null, the task is not found, or no request is built.
        /// </summary>
        private async System.Threading.Tasks.Task SaveContactHistory(string taskId, TaskHistory lastTaskHistory, IPersistenceManager persistenceManager, HandleTaskRelatedEmailRequest requestMessage, string userId)
        {
            if (persistenceManager.Session != null)
            {
                persistenceManager.Session.Close();
                IQuery taskQuery = persistenceManager.Session.CreateQuery("select t from Dorneno.Kcs.Tasks.Entities.Task t where t.Id=:TaskId");
                taskQuery.SetParameter<string>("TaskId", taskId);
                taskQuery.SetTimeout(-1);
                IList<Dorneno.Kcs.Tasks.Entities.Task> tasks = taskQuery.List<Task>();
                if (tasks != null && tasks.Count > 0)
                {
                    CreateContactHistoryRequest contactRequest = CreateContactHistory.GetContactHistory(tasks[0], lastTaskHistory, userId, string.Empty);
                    if (contactRequest != null)
                    {
                        contactRequest.SessionId = requestMessage.SessionId;
                        // UserId is set to the resolved handler id, not to the request's UserId;
                        // session, culture and message id are copied from the request.
                        contactRequest.UserId = userId;
                        contactRequest.UICulture = requestMessage.UICulture;
                        contactRequest.MessageId = requestMessage.MessageId;
                        await AldevikBus.Send(_bus, ComponentQueueName.CONTACT_HISTORY_CDR, contactRequest);
                    }
                }
            }
        }

    }
}
