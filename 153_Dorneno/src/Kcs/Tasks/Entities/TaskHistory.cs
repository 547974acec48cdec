/*
 * Represents one recorded status change of a task, together with the handlers attached to it, and
 * maps it to and from DTOs. ToDto copies the fields, maps the handler set through TaskHandler and
 * looks up a display text for the status. FromDto does the reverse without the text. Task.FromDto
 * uses the list overload here to rebuild a task's history set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Tasks.Dtos;

namespace Dorneno.Kcs.Tasks.Entities
{
    [Schema(ClassType.ChildTable)]
    public class TaskHistory : BaseEntity
    {
        private string taskId;
        private TaskStatus status;
        /// <summary>
        /// Unlike the task's dates this one is not nullable, so an entry always carries a value,
        /// which is the DateTime default if it was never set.
        /// </summary>
        private DateTime dateRecorded;
        private string reason;
        private string reasonFreeText;
        private string createdById;
        private ISet<TaskHandler> taskHandlerList;
        private TaskReplyBy replyBy;

        public virtual string TaskId
        {
            get { return taskId; }
            set { taskId = value; }
        }

        public virtual TaskStatus Status
        {
            get { return status; }
            set { status = value; }
        }

        public virtual DateTime DateRecorded
        {
            get { return dateRecorded; }
            set { dateRecorded = value; }
        }

        /// <summary>
        /// The getter creates an empty set when none is held. ToDto therefore always passes a set
        /// to TaskHandler.ToDto and gets a list back, empty when there are no handlers.
        /// </summary>
        public virtual ISet<TaskHandler> TaskHandlerList
        {
            get
            {
                if (taskHandlerList == null)
                {
                    taskHandlerList = new HashSet<TaskHandler>();
                }
                return taskHandlerList;
            }
            set { taskHandlerList = value; }
        }

        public virtual string Reason
        {
            get { return reason; }
            set { reason = value; }
        }

        public virtual string ReasonFreeText
        {
            get { return reasonFreeText; }
            set { reasonFreeText = value; }
        }

        public virtual string CreatedById
        {
            get { return createdById; }
            set { createdById = value; }
        }

        public virtual TaskReplyBy ReplyBy
        {
            get { return replyBy; }
            set { replyBy = value; }
        }

        #region Mappings

        /// <summary>
        /// Returns null for a null list but an empty list for an empty one.
        /// </summary>
        public static List<TaskHistoryDto> ToDto(IList<TaskHistory> taskHistoryList)
        {
            List<TaskHistoryDto> taskHistoryDtoList = null;

            if (taskHistoryList != null)
            {
                taskHistoryDtoList = new List<TaskHistoryDto>();
                foreach (TaskHistory taskHistory in taskHistoryList)
                {
                    taskHistoryDtoList.Add(ToDto(taskHistory));
                }
            }

            return taskHistoryDtoList;
        }

        /// <summary>
        /// Unlike the list overload, an empty set also gives null, so callers see null both when
        /// there is no set and when it has no entries.
        /// </summary>
        public static List<TaskHistoryDto> ToDto(ISet<TaskHistory> taskHistoryList)
        {
            List<TaskHistoryDto> taskHistoryDtoList = null;

            if (taskHistoryList != null && taskHistoryList.Any())
            {
                taskHistoryDtoList = ToDto(taskHistoryList.ToList());
            }

            return taskHistoryDtoList;
        }

        public static TaskHistoryDto ToDto(TaskHistory taskHistory)
        {
            TaskHistoryDto taskHistoryDto = null;

            if (taskHistory != null)
            {
                taskHistoryDto = new TaskHistoryDto();
                taskHistoryDto.Id = taskHistory.Id;
                taskHistoryDto.TaskId = taskHistory.TaskId;
                taskHistoryDto.TaskHandlerList = TaskHandler.ToDto(taskHistory.TaskHandlerList);
                taskHistoryDto.Status = taskHistory.Status;
                // Uses the same CallbackNoteStatus_ key prefix as Task.ToDto, so a history entry
                // and a task in the same status show the same text.
                var resource = "CallbackNoteStatus_" + taskHistory.Status;
                taskHistoryDto.StatusText = Resources.ToString(resource);
                taskHistoryDto.DateRecorded = taskHistory.DateRecorded;
                taskHistoryDto.Reason = taskHistory.Reason;
                taskHistoryDto.ReasonFreeText = taskHistory.ReasonFreeText;
                taskHistoryDto.CreatedById = taskHistory.CreatedById;
                taskHistoryDto.ReplyBy = taskHistory.ReplyBy;
            }

            return taskHistoryDto;
        }


        public static TaskHistory FromDto(TaskHistoryDto taskHistoryDto)
        {
            TaskHistory taskHistory = null;

            if (taskHistoryDto != null)
            {
                taskHistory = new TaskHistory();
                taskHistory.Id = taskHistoryDto.Id;
                taskHistory.TaskId = taskHistoryDto.TaskId;
                // TaskHandler.FromDto returns null for a null list; the getter then replaces that
                // with an empty set on first read.
                taskHistory.TaskHandlerList = TaskHandler.FromDto(taskHistoryDto.TaskHandlerList);
                taskHistory.Status = taskHistoryDto.Status;
                taskHistory.DateRecorded = taskHistoryDto.DateRecorded;
                taskHistory.Reason = taskHistoryDto.Reason;
                taskHistory.ReasonFreeText = taskHistoryDto.ReasonFreeText;
                taskHistory.CreatedById = taskHistoryDto.CreatedById;
                taskHistory.ReplyBy = taskHistoryDto.ReplyBy;
            }

            return taskHistory;
        }

        /// <summary>
        /// Returns null for a null list. A null element becomes a null member of the set, and
        /// entries are kept or merged according to TaskHistory's Equals and GetHashCode.
        /// </summary>
        public static HashSet<TaskHistory> FromDto(IList<TaskHistoryDto> taskHistoryDtoList)
        {
            HashSet<TaskHistory> taskHistoryList = null;

            if (taskHistoryDtoList != null)
            {
                taskHistoryList = new HashSet<TaskHistory>();
                TaskHistory taskHistory;
                foreach (TaskHistoryDto taskHistoryDto in taskHistoryDtoList)
                {
                    taskHistory = new TaskHistory();
                    taskHistory = FromDto(taskHistoryDto);
                    taskHistoryList.Add(taskHistory);
                }
            }

            return taskHistoryList;
        }
        #endregion
    }
}
