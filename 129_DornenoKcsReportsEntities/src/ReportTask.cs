/*
 * Converts task records between ReportTask and two DTO shapes. TaskDto is the full form, and a
 * ReportTask can be rebuilt from it. ApiTaskDto is a smaller form produced in one direction only.
 * Both forward paths strip HTML from Question through HtmlParser.ToPlaintext, while FromDto stores
 * Question as received, so a round trip ends with the plain-text form. Handlers travel with the
 * task through TaskHandler's list converters, and the TaskHandlerList getter creates an empty list
 * on first read, so the entity never hands out a null handler list.
 */
namespace Dorneno.Kcs.Reports.Entities
{
    using System;
    using Dorneno.Kcs.Core.Entities;
    using System.Collections.Generic;
    using Core.Global;
    using Core.Resources;
    using Dtos;
    using Dtos.ReportApi;

    [Schema(ClassType.Object)]
    public class ReportTask : BaseEntity
    {
        private string taskId;
        public virtual string TaskId
        {
            get { return this.taskId; }
            set { this.taskId = value; }
        }

        /// <summary>
        /// The backing field may be null, for example after FromDto stores a null list, but the
        /// getter replaces null with a new empty list before returning.
        /// </summary>
        private IList<TaskHandler> taskHandlerList;
        public virtual IList<TaskHandler> TaskHandlerList
        {
            get
            {
                // Because this assignment happens inside a getter, simply reading the property can
                // change the entity's state from null to an empty list.
                if (this.taskHandlerList == null) taskHandlerList = new List<TaskHandler>();
                return this.taskHandlerList;
            }
            set { this.taskHandlerList = value; }
        }

        private TaskType taskType;
        public virtual TaskType TaskType
        {
            get { return this.taskType; }
            set { this.taskType = value; }
        }

        /// <summary>
        /// Nullable; ToApiDto treats a null date as not falling on a weekend.
        /// </summary>
        private DateTime? createdDate;
        public virtual DateTime? CreatedDate
        {
            get { return this.createdDate; }
            set { this.createdDate = value; }
        }

        private string createdById;
        public virtual string CreatedById
        {
            get { return this.createdById; }
            set { this.createdById = value; }
        }

        private string question;
        public virtual string Question
        {
            get { return this.question; }
            set { this.question = value; }
        }

        private CallbackNoteStatus currentStatus;
        public virtual CallbackNoteStatus CurrentStatus
        {
            get { return this.currentStatus; }
            set { this.currentStatus = value; }
        }

        private string contactPerson;
        public virtual string ContactPerson
        {
            get { return this.contactPerson; }
            set { this.contactPerson = value; }
        }

        private string mainEntityId;
        public virtual string MainEntityId
        {
            get { return this.mainEntityId; }
            set { this.mainEntityId = value; }
        }

        private MainEntityType mainEntityType;
        public virtual MainEntityType MainEntityType
        {
            get { return this.mainEntityType; }
            set { this.mainEntityType = value; }
        }

        private string mainEntityDetail;
        public virtual string MainEntityDetail
        {
            get { return this.mainEntityDetail; }
            set { this.mainEntityDetail = value; }
        }

        private DateTime? handleDate;
        public virtual DateTime? HandleDate
        {
            get { return this.handleDate; }
            set { this.handleDate = value; }
        }


        private DateTime? requiredCallbackDate;
        public virtual DateTime? RequiredCallbackDate
        {
            get { return this.requiredCallbackDate; }
            set { this.requiredCallbackDate = value; }
        }

        private string tags;
        public virtual string Tags
        {
            get { return this.tags; }
            set { this.tags = value; }
        }

        private string roleId;
        public virtual string RoleId
        {
            get { return this.roleId; }
            set { this.roleId = value; }
        }

        public static TaskDto ToDto(ReportTask task)
        {
            TaskDto taskDto = null;

            if (task != null)
            {
                taskDto = new TaskDto();
                taskDto.Id = task.Id;
                taskDto.TaskId = task.TaskId;
                taskDto.TaskType = task.TaskType;
                // Builds the key by joining "TaskType_" with the enum's name, or its number if the
                // value has no name, e.g. TaskType_X for a member X. taskDto.TaskType was just
                // copied, so it equals task.TaskType.
                taskDto.TaskTypeText = Resources.ToString("TaskType_" + taskDto.TaskType);

                taskDto.CreatedDate = task.CreatedDate;
                taskDto.CreatedById = task.CreatedById;
                taskDto.Question = HtmlParser.ToPlaintext(task.Question);
                taskDto.CurrentStatus = task.CurrentStatus;
                // This text is the enum's own name from ToString, not a resource lookup like
                // TaskTypeText above.
                taskDto.CurrentStatusText = task.CurrentStatus.ToString();
                taskDto.ContactPerson = task.ContactPerson;

                taskDto.MainEntityId = task.MainEntityId;
                taskDto.MainEntityType = task.MainEntityType;
                taskDto.MainEntityDetail = task.MainEntityDetail;
                taskDto.HandleDate = task.HandleDate;
                // Reads through the lazy getter, so the argument is never null and
                // TaskDto.TaskHandlerList is at least an empty list.
                taskDto.TaskHandlerList = TaskHandler.ToDto(task.TaskHandlerList);
                taskDto.RequiredCallbackDate = task.RequiredCallbackDate;
                taskDto.Tags = task.Tags;
                taskDto.RoleId = task.RoleId;
            }
            return taskDto;
        }

        /// <summary>
        /// When isWeekendIncluded is false and CreatedDate falls on Saturday or Sunday, this
        /// returns null; a task with no CreatedDate is always kept. The result leaves out Id, Tags,
        /// the handler list and the text fields that ToDto fills.
        /// </summary>
        public static ApiTaskDto ToApiDto(ReportTask task, bool isWeekendIncluded)
        {
            ApiTaskDto taskDto = null;

            if (task != null)
            {
                if (!isWeekendIncluded)
                {
                    if (task.CreatedDate.HasValue)
                    {
                        // The check uses the DayOfWeek of the stored DateTime as-is, with no time
                        // zone conversion applied here.
                        if (task.CreatedDate.Value.DayOfWeek == DayOfWeek.Saturday || task.CreatedDate.Value.DayOfWeek == DayOfWeek.Sunday)
                            return taskDto;
                    }
                }

                taskDto = new ApiTaskDto();
                
                taskDto.TaskId = task.TaskId;
                taskDto.TaskType = task.TaskType;
                taskDto.CreatedDate = task.CreatedDate;
                taskDto.CreatedById = task.CreatedById;
                taskDto.Question = HtmlParser.ToPlaintext(task.Question);
                taskDto.CurrentStatus = task.CurrentStatus;
                taskDto.ContactPerson = task.ContactPerson;

                taskDto.MainEntityId = task.MainEntityId;
                taskDto.MainEntityType = task.MainEntityType;
                taskDto.MainEntityDetail = task.MainEntityDetail;
                taskDto.HandleDate = task.HandleDate;
                taskDto.RequiredCallbackDate = task.RequiredCallbackDate;
                taskDto.RoleId = task.RoleId;
            }
            return taskDto;
        }

        /// <summary>
        /// A null element becomes a null entry, and a null list gives null.
        /// </summary>
        public static List<TaskDto> ToDto(IList<ReportTask> taskList)
        {
            List<TaskDto> taskDtoList = null;

            if (taskList != null)
            {
                taskDtoList = new List<TaskDto>();

                foreach (ReportTask task in taskList)
                {
                    taskDtoList.Add(ToDto(task));
                }
            }
            return taskDtoList;
        }

        public static ReportTask FromDto(TaskDto taskDto)
        {
            ReportTask task = null;
            if (taskDto != null)
            {
                task = new ReportTask();

                task.Id = taskDto.Id;
                task.TaskId = taskDto.TaskId;
                task.TaskType = taskDto.TaskType;

                task.CreatedDate = taskDto.CreatedDate;
                task.CreatedById = taskDto.CreatedById;
                // Stored as received and not turned back into HTML, so text cleaned by ToDto stays
                // plain.
                task.Question = taskDto.Question;
                task.CurrentStatus = taskDto.CurrentStatus;
                task.ContactPerson = taskDto.ContactPerson;

                task.MainEntityId = taskDto.MainEntityId;
                task.MainEntityType = taskDto.MainEntityType;
                task.MainEntityDetail = taskDto.MainEntityDetail;
                task.HandleDate = taskDto.HandleDate;
                // TaskHandler.FromDto returns null for a null list. The setter keeps that null,
                // and the next read of TaskHandlerList turns it into an empty list.
                task.TaskHandlerList = TaskHandler.FromDto(taskDto.TaskHandlerList);
                task.RequiredCallbackDate = taskDto.RequiredCallbackDate;
                task.Tags = taskDto.Tags;
                task.RoleId = taskDto.RoleId;
            }
            return task;
        }

        /// <summary>
        /// Returns null for a null list. Otherwise it keeps input order, with one ReportTask per
        /// DTO.
        /// </summary>
        public static List<ReportTask> FromDto(IList<TaskDto> taskDtoList)
        {
            List<ReportTask> taskList = null;

            if (taskDtoList != null)
            {
                taskList = new List<ReportTask>();

                foreach (TaskDto TaskDto in taskDtoList)
                {
                    taskList.Add(FromDto(TaskDto));
                }
            }
            return taskList;
        }
    }
}
