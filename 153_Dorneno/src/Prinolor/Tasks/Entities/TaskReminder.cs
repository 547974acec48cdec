/*
 * Maps reminder entities to and from their transfer objects. In each direction, a single-item
 * method copies the id, task id and reminder date field by field. It hands the nested detail set
 * to the TaskReminderDetail converters and the linked task to the Task converters. A collection
 * method loops over the single-item one. The employee dictionary given to ToDto is only passed on
 * to the detail conversion, where handler objects are looked up. Null input yields null output at
 * every level, and an empty collection yields an empty one.
 */
namespace Dorneno.Kcs.Tasks.Entities
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    using Dorneno.Kcs.Core.Dtos;
    using Dorneno.Kcs.Core.Entities;
    using Dorneno.Kcs.Core.Global;
    using Dorneno.Kcs.Tasks.Dtos;

    [Schema(ClassType.Product)]
    public class TaskReminder : BaseEntity
    {
        private string taskId;

        private DateTime? reminderDate;

        private string taskReminderRunId;

        /// <summary>
        /// Child detail rows, converted through TaskReminderDetail, so a null set stays null in the
        /// DTO and an empty set becomes an empty list.
        /// </summary>
        private ISet<TaskReminderDetail> taskReminderDetailList;

        private Task taskEntity;

        public virtual Task TaskEntity
        {
            get
            {
                return this.taskEntity;
            }

            set
            {
                this.taskEntity = value;
            }
        }

        public virtual string TaskReminderRunId
        {
            get
            {
                return this.taskReminderRunId;
            }

            set
            {
                this.taskReminderRunId = value;
            }
        }

        public virtual ISet<TaskReminderDetail> TaskReminderDetailList
        {
            get
            {
                return this.taskReminderDetailList;
            }

            set
            {
                this.taskReminderDetailList = value;
            }
        }

        public virtual string TaskId
        {
            get
            {
                return this.taskId;
            }

            set
            {
                this.taskId = value;
            }
        }

        public virtual DateTime? ReminderDate
        {
            get
            {
                return this.reminderDate;
            }

            set
            {
                this.reminderDate = value;
            }
        }

        /// <summary>
        /// The list follows the order in which the set enumerates, and a null entry in the set
        /// becomes a null entry in the list. When employeeList is left at its default null, the
        /// details come back without handler objects.
        /// </summary>
        public static List<TaskReminderDto> ToDto(ISet<TaskReminder> taskReminderList, Dictionary<string, BaseDto> employeeList = null)
        {
            List<TaskReminderDto> taskReminderDtoList = null;

            if (taskReminderList != null)
            {
                taskReminderDtoList = new List<TaskReminderDto>();

                foreach (TaskReminder taskReminder in taskReminderList)
                {
                    taskReminderDtoList.Add(ToDto(taskReminder, employeeList));
                }
            }

            return taskReminderDtoList;
        }

        public static TaskReminderDto ToDto(TaskReminder taskReminder, Dictionary<string, BaseDto> employeeList)
        {
            TaskReminderDto taskReminderDto = null;

            if (taskReminder != null)
            {
                taskReminderDto = new TaskReminderDto();

                taskReminderDto.Id = taskReminder.Id;
                taskReminderDto.TaskId = taskReminder.TaskId;
                taskReminderDto.ReminderDate = taskReminder.ReminderDate;
                // Passing employeeList through is what lets the detail DTOs carry resolved handler
                // objects; the reminder itself never reads the dictionary.
                taskReminderDto.TaskReminderDetailList = TaskReminderDetail.ToDto(taskReminder.TaskReminderDetailList, employeeList);
                // The linked task is converted separately, so a reminder whose TaskEntity is not
                // loaded gives whatever Task.ToDto returns for null.
                taskReminderDto.TaskDto = Task.ToDto(taskReminder.TaskEntity);
            }

            return taskReminderDto;
        }

        public static TaskReminder FromDto(TaskReminderDto taskReminderDto)
        {
            TaskReminder taskReminder = null;

            if (taskReminderDto != null)
            {
                taskReminder = new TaskReminder();

                taskReminder.Id = taskReminderDto.Id;
                taskReminder.TaskId = taskReminderDto.TaskId;
                taskReminder.ReminderDate = taskReminderDto.ReminderDate;
                taskReminder.TaskReminderDetailList = TaskReminderDetail.FromDto(taskReminderDto.TaskReminderDetailList);
                taskReminder.TaskEntity = Task.FromDto(taskReminderDto.TaskDto);
            }

            return taskReminder;
        }

        /// <summary>
        /// Builds a HashSet, so a DTO whose converted entity equals one already added, by the
        /// entity's Equals and GetHashCode, is dropped, and null DTOs become a single null element.
        /// Example: a list of three DTOs where two convert to equal entities yields a set of two.
        /// </summary>
        public static HashSet<TaskReminder> FromDto(IList<TaskReminderDto> taskReminderDtoList)
        {
            HashSet<TaskReminder> taskReminderList = null;

            if (taskReminderDtoList != null)
            {
                taskReminderList = new HashSet<TaskReminder>();
                TaskReminder taskReminder;

                foreach (TaskReminderDto taskReminderDto in taskReminderDtoList)
                {
                    taskReminder = new TaskReminder();
                    taskReminder = FromDto(taskReminderDto);

                    taskReminderList.Add(taskReminder);
                }
            }

            return taskReminderList;
        }
    }
}
