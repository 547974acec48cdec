/*
 * Turns task response messages into report-logging requests and sends each one to the reports
 * trigger listener queue. Delete responses carry only the task id, while create, forward, handle
 * and callback-attempt responses cause the task to be reloaded through Global.GetTaskDetailById
 * and mapped onto the reports task DTO. HandleTaskHandler creates this class directly and calls
 * its HandleTaskResponse overload after a task is handled.
 */
using log4net;
using System;
using System.Linq;
using Rebus.Bus;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Tasks.Messages;
using Dorneno.Kcs.Reports.Messages;
using System.Collections.Generic;
using Dorneno.Kcs.Tasks.Dtos;
using TaskStatus = Dorneno.Kcs.Tasks.Dtos.TaskStatus;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Tasks.Cdr
{
    public class LogReportHandler
    {
        private ILog _logger;
        private readonly IBus _bus;
        public Rebus.Bus.IBus Bus
        {
            get { return _bus; }
        }
        public LogReportHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(LogReportHandler));
        }

        public async Task Handle(CreateTaskResponse message)
        {
            LogReportDataRequest logReportData = CreateLogReportDataRequest(message.EntityId, message.UserId, LogReportAction.Insert);
            await AldevikBus.Send(Bus, ComponentQueueName.REPORTS_TRIGGER_LISTENER, logReportData);
        }

        public async Task Handle(DeleteTaskResponse message)
        {
            LogReportDataRequest logReportData = CreateLogReportDataRequest(message.EntityId, message.UserId, LogReportAction.Delete);
            await AldevikBus.Send(Bus, ComponentQueueName.REPORTS_TRIGGER_LISTENER, logReportData);
        }

        public async Task Handle(ForwardTaskResponse message)
        {
            LogReportDataRequest logReportData = CreateLogReportDataRequest(message.EntityId, message.UserId, LogReportAction.Update);
            await AldevikBus.Send(Bus, ComponentQueueName.REPORTS_TRIGGER_LISTENER, logReportData);
        }

        public async Task Handle(HandleTaskResponse message)
        {
            LogReportDataRequest logReportData = CreateLogReportDataRequest(message.EntityId, message.UserId, LogReportAction.Update);
            await AldevikBus.Send(Bus, ComponentQueueName.REPORTS_TRIGGER_LISTENER, logReportData);
        }

        public async Task Handle(CallbackAttemptTaskResponse message)
        {
            LogReportDataRequest logReportData = CreateLogReportDataRequest(message.EntityId, message.UserId, LogReportAction.Update);
            await AldevikBus.Send(Bus, ComponentQueueName.REPORTS_TRIGGER_LISTENER, logReportData);
        }

        /// <summary>
        /// Delete builds the request from the id alone, with no lookup. For other actions, a failed
        /// lookup leaves the result null.
        /// </summary>
        private LogReportDataRequest CreateLogReportDataRequest(string Id, string userId, LogReportAction action)
        {
            LogReportDataRequest logReportData = null;
            if (action == LogReportAction.Delete)
            {
                logReportData = new LogReportDataRequest { EntityDto = new Reports.Dtos.TaskDto() { TaskId = Id }, Action = action };
            }
            else
            {
                TaskDto task = Global.GetTaskDetailById(Id, this.GetType().Namespace);
                if (task != null)
                {
                    Reports.Dtos.TaskDto taskDto = new Reports.Dtos.TaskDto()
                    {
                        TaskId = Id,
                        TaskType = (Reports.Dtos.TaskType)task.TaskType,
                        CreatedDate = task.CreatedDate,
                        CreatedById = userId,
                        Question = task.CustomerQuestion,
                        CurrentStatus = (Reports.Dtos.CallbackNoteStatus)task.CurrentStatus,
                        ContactPerson = task.ContactPerson,
                        MainEntityId = task.MainEntityId,
                        MainEntityType = (Reports.Dtos.MainEntityType)task.MainEntityType,
                        MainEntityDetail = task.ContactPerson,
                        RequiredCallbackDate = task.RequiredCallbackDate,
                        Tags = task.Tags,
                        RoleId = task.RoleId
                    };
                    // HandleDate is filled with the local time of this call, not a time stored on
                    // the task, and only for handled, forwarded or bulk-handled states.
                    if (taskDto.CurrentStatus == Reports.Dtos.CallbackNoteStatus.Handled || taskDto.CurrentStatus == Reports.Dtos.CallbackNoteStatus.Forwarded ||
                        taskDto.CurrentStatus == Reports.Dtos.CallbackNoteStatus.BulkHandled)
                    {
                        taskDto.HandleDate = DateTime.Now;
                    }

                    if (task.TaskHistoryList != null && task.TaskHistoryList.Any())
                    {
                        taskDto.TaskHandlerList = new List<Reports.Dtos.TaskHandlerDto>();
                        // Rows come from the handlers of the first history entry, while the
                        // assignee is the first handler of the last entry. For example, with
                        // histories [A,B] then [C], this gives two rows, A and B, both assigned to
                        // C. With no handler in the last entry, the assignee becomes an empty id
                        // and type 0.
                        TaskHandlerDto lastHandler = task.TaskHistoryList[task.TaskHistoryList.Count - 1].TaskHandlerList.FirstOrDefault();

                        foreach (TaskHandlerDto taskHandler in task.TaskHistoryList[0].TaskHandlerList)
                        {
                            taskDto.TaskHandlerList.Add(new Reports.Dtos.TaskHandlerDto()
                            {
                                HandlerId = taskHandler.HandlerId,
                                HandlerType = (Reports.Dtos.ForwardToEntityType)taskHandler.HandlerType,
                                AssignedToId = lastHandler != null ? lastHandler.HandlerId : string.Empty,
                                AssignedToType = lastHandler != null ? (Reports.Dtos.ForwardToEntityType)lastHandler.HandlerType : 0,
                                DepartmentId = taskHandler.DepartmentId
                            });
                        }
                    }

                    logReportData = new LogReportDataRequest { EntityDto = taskDto, Action = action };
                }
            }
            return logReportData;
        }
    }
}
