/*
 * Handles a bulk request that marks a list of tasks as handled with one shared answer, then
 * reports the outcome to the request's return address. Task ids are loaded ten at a time. For each
 * task found, the handler updates it, writes a history row and its handler records inside a
 * transaction, and sends a contact-history request. It also asks the notes component to delete a
 * linked note and runs a LogReportHandler. Any exception stops the remaining work and produces an
 * Error response instead of Successful. Every outgoing message takes its MessageId from the
 * correlation id of the Rebus message being handled, so these methods rely on a current Rebus
 * message context.
 */
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Tasks.Messages;
using Dorneno.Kcs.Tasks.Entities;
using Dorneno.Kcs.ContactHistory.Messages;
using NHibernate;
using Task = System.Threading.Tasks.Task;

namespace Dorneno.Kcs.Tasks.Cdr
{
    public sealed class BulkHandleTaskHandler : IHandleMessages<BulkHandleTaskRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;


        public BulkHandleTaskHandler(IBus bus)
        {
            this._bus = bus;
            _logger = log4net.LogManager.GetLogger(typeof(BulkHandleTaskHandler));
        }

        /// <summary>
        /// A null message produces no response at all. An exception anywhere in BulkHandleTask
        /// produces a single Error response, even when some tasks were already saved before it. If
        /// sending that response throws as well, the exception leaves this method.
        /// </summary>
        public async Task Handle(BulkHandleTaskRequest message)
        {
            BulkHandleTaskRequest requestMessage = message;
            try
            {
                if (requestMessage != null)
                {
                    await BulkHandleTask(requestMessage);
                    await SendBulkHandleTaskResponse(ActionResult.Successful, requestMessage);
                }
            }
            catch (System.Exception ex)
            {
                _logger.Error(ex);
                if (this._bus != null)
                {
                    await SendBulkHandleTaskResponse(ActionResult.Error, requestMessage);
                }
            }
        }

        private async Task BulkHandleTask(BulkHandleTaskRequest requestMessage)
        {
            using (PersistenceManager persistenceManager = new PersistenceManager())
            {
                using (Core.Interfaces.Repository.IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                {

                    // The same query object is reused for every batch, and only its TaskIds
                    // parameter list is replaced each time.
                    var searchQuery = cdrPersistenceManager.Session.CreateQuery("select cn from Dorneno.Kcs.Tasks.Entities.Task cn where cn.Id in (:TaskIds)");

                    int handledCount = 0;
                    // Ids are taken in slices of ten, so 23 ids give slices starting at 0, 10 and
                    // 20 with 10, 10 and 3 ids. An empty list runs no query, and ids with no
                    // matching task are skipped silently.
                    while (handledCount < requestMessage.TaskIdList.Count)
                    {
                        // Pick 10 taskIds for each query
                        searchQuery.SetParameterList("TaskIds", requestMessage.TaskIdList.Skip(handledCount).Take(10).ToList());
                        searchQuery.SetTimeout(-1);
                        IList<Entities.Task> taskList = searchQuery.List<Entities.Task>();

                        foreach (Entities.Task task in taskList)
                        {
                            task.Result = requestMessage.Answer;
                            task.ResultFreeText = requestMessage.AnswerFreeText;
                            task.CurrentStatus =  Dtos.TaskStatus.Handled;
                            cdrPersistenceManager.Save(task);

                            // The new history always lists the requesting user as its Employee
                            // handler, whatever lastUpdatedBy becomes below.
                            TaskHistory taskHistory = new TaskHistory
                            {
                                TaskId = task.Id,
                                Reason = requestMessage.Answer,
                                ReasonFreeText = requestMessage.AnswerFreeText,
                                Status = Dtos.TaskStatus.Handled,
                                DateRecorded = DateTime.Now,
                                LastChangedDate = DateTime.Now,
                                CreatedById = requestMessage.UserId,
                                TaskHandlerList = new HashSet<TaskHandler>
                            {
                                new TaskHandler
                                {
                                    HandlerId = requestMessage.UserId,
                                    HandlerType = TaskHandlerType.Employee
                                }
                            }
                            };
                            string lastUpdatedBy = string.Empty;
                            // Handling on behalf credits the handler of the most recent history
                            // entry by DateRecorded. When the task has no history, or that entry's
                            // first handler is missing or not an Employee, the null-conditional
                            // chain falls through to the requesting user.
                            if (requestMessage.HandleOnBehalf)
                            {
                                TaskHistory lastTaskHistory = task.TaskHistoryList.OrderByDescending(x => x.DateRecorded)?.FirstOrDefault();

                                var taskHandler = lastTaskHistory?.TaskHandlerList?.FirstOrDefault();
                                if (taskHandler?.HandlerType == TaskHandlerType.Employee)
                                {
                                    lastUpdatedBy = taskHandler?.HandlerId;
                                }
                                else
                                {
                                    lastUpdatedBy = requestMessage.UserId;
                                }
                            }
                            else
                            {
                                lastUpdatedBy = requestMessage.UserId;
                            }
                            // The history is written before the note deletion and the report, so a
                            // failure there skips both for this task and stops every task after
                            // it.
                            await SaveTaskHistory(taskHistory, task, lastUpdatedBy, cdrPersistenceManager, requestMessage);
                            // Only tasks whose main entity is a note trigger a deletion request,
                            // and only when the task carries a note id.
                            if (task.MainEntityType == MainEntityType.Note && !string.IsNullOrEmpty(task.MainEntityId))
                            {
                                await SendDeleteNoteRequestMessage(task.MainEntityId, requestMessage);
                            }

                            var handleTaskResponse = new HandleTaskResponse() { EntityId = task.Id, UserId = requestMessage.UserId };

                            // A new LogReportHandler is created for each task and called directly
                            // rather than through the bus.
                            LogReportHandler logReportHandler = new LogReportHandler(this._bus);
                            await logReportHandler.Handle(handleTaskResponse);
                        }

                        handledCount = handledCount + 10;
                    }
                }
            }
        }

        /// <summary>
        /// A null history does nothing. Otherwise the handler records are converted to DTOs and
        /// removed from the history, so the history is saved on its own. They are then rebuilt from
        /// the DTOs, pointed at the saved history's Id and saved separately, all in one transaction
        /// committed at the end. The contact-history request is sent before that commit. The userId
        /// argument is passed to GetContactHistory, while the request's own UserId stays the
        /// requesting user.
        /// </summary>
        private async Task SaveTaskHistory(TaskHistory taskHistory, Entities.Task taskEntity, string userId, Core.Interfaces.Repository.IPersistenceManager persistenceManager, Message requestMessage)
        {
            if (taskHistory != null)
            {
                using (ITransaction transaction = persistenceManager.Session.BeginTransaction())
                {
                    var taskHandlerListDto = TaskHandler.ToDto(taskHistory.TaskHandlerList);

                    taskHistory.TaskHandlerList.Clear();

                    persistenceManager.Session.SaveOrUpdate(taskHistory);

                    var createContactHistoryRequest = CreateContactHistory.GetContactHistory(taskEntity, taskHistory, userId, requestMessage.RoleId).InstantiateFrom<Message, CreateContactHistoryRequest>(requestMessage);
                    if (createContactHistoryRequest != null)
                    {
                        createContactHistoryRequest.SessionId = requestMessage.SessionId;
                        createContactHistoryRequest.UserId = requestMessage.UserId;
                        createContactHistoryRequest.UICulture = requestMessage.UICulture;
                        createContactHistoryRequest.MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
                        await AldevikBus.Send(_bus, ComponentQueueName.CONTACT_HISTORY_CDR, createContactHistoryRequest);
                    }

                    foreach (var taskHandler in TaskHandler.FromDto(taskHandlerListDto))
                    {
                        taskHandler.TaskHistoryId = taskHistory.Id;
                        persistenceManager.Session.SaveOrUpdate(taskHandler);
                    }

                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// The response goes to the request's ReturnAddress, and its Handler field names this class
        /// by its full type name.
        /// </summary>
        private async Task SendBulkHandleTaskResponse(ActionResult result, BulkHandleTaskRequest requestMessage)
        {
            var response = new BulkHandleTaskResponse
            {
                Handler = GetType().FullName,
                Result = result,
                UserId = requestMessage.UserId,
                UniqueId = requestMessage.UniqueId,
                MessageId = requestMessage.MessageId,
            }.InstantiateFrom<BulkHandleTaskRequest, BulkHandleTaskResponse>(requestMessage);
            // The MessageId set in the initializer is overwritten here by the correlation id of
            // the incoming message.
            response.MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
            await AldevikBus.Send(_bus, requestMessage.ReturnAddress, response);
        }

        private async Task SendDeleteNoteRequestMessage(string noteId, Message requestMessage)
        {
            ProcessBaseInfomationRequest processBaseInfomationRequest = new ProcessBaseInfomationRequest
            {
                SessionId = requestMessage.SessionId,
                UserId = requestMessage.UserId,
                MessageId = requestMessage.MessageId,
                UICulture = requestMessage.UICulture,
                LogOnName = requestMessage.LogOnName,
                EntityId = noteId,
                FromHandler = "Dorneno.Kcs.Tasks.Cdr",
                ReturnAddress = requestMessage.ReturnAddress,
            }.InstantiateFrom<Message, ProcessBaseInfomationRequest>(requestMessage);
            // As with the response, the MessageId taken from the request is replaced by the
            // incoming correlation id before the request is sent to the notes queue.
            processBaseInfomationRequest.MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
            await AldevikBus.Send(_bus, ComponentQueueName.NOTES_CDR, processBaseInfomationRequest);
        }
    }
}
