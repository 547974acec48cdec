/*
 * Converts reminder run entities to and from transfer objects; a run is a run date plus the set of
 * reminders it holds. Each single-item method copies the id and run date and delegates the
 * reminder set to TaskReminder's converters, which in turn convert each reminder's details and
 * task. Collection methods loop over the single-item ones, and null input gives null while empty
 * input gives an empty result.
 */
namespace Dorneno.Kcs.Tasks.Entities
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    using Dorneno.Kcs.Core.Entities;
    using Dorneno.Kcs.Core.Global;
    using Dorneno.Kcs.Tasks.Dtos;

    [Schema(ClassType.Product)]
    public class TaskReminderRun : BaseEntity
    {
        private DateTime? runDate;

        /// <summary>
        /// These are the reminders produced in this run; they are converted as a whole through
        /// TaskReminder, so a null set stays null.
        /// </summary>
        private ISet<TaskReminder> taskReminderList;

        public virtual DateTime? RunDate
        {
            get
            {
                return this.runDate;
            }

            set
            {
                this.runDate = value;
            }
        }

        public ISet<TaskReminder> TaskReminderList
        {
            get
            {
                return this.taskReminderList;
            }

            set
            {
                this.taskReminderList = value;
            }
        }

        public static List<TaskReminderRunDto> ToDto(ISet<TaskReminderRun> taskReminderRunList)
        {
            List<TaskReminderRunDto> taskReminderRunDtoList = null;

            if (taskReminderRunList != null)
            {
                taskReminderRunDtoList = new List<TaskReminderRunDto>();

                foreach (TaskReminderRun taskReminderRun in taskReminderRunList)
                {
                    taskReminderRunDtoList.Add(ToDto(taskReminderRun));
                }
            }

            return taskReminderRunDtoList;
        }

        public static TaskReminderRunDto ToDto(TaskReminderRun taskReminderRun)
        {
            TaskReminderRunDto taskReminderRunDto = null;

            if (taskReminderRun != null)
            {
                taskReminderRunDto = new TaskReminderRunDto();

                taskReminderRunDto.Id = taskReminderRun.Id;
                taskReminderRunDto.RunDate = taskReminderRun.RunDate;
                // This calls the overload whose employee dictionary defaults to null, so the
                // nested detail DTOs carry handler ids but no handler objects.
                taskReminderRunDto.TaskReminderList = TaskReminder.ToDto(taskReminderRun.TaskReminderList);
            }

            return taskReminderRunDto;
        }

        public static TaskReminderRun FromDto(TaskReminderRunDto taskReminderRunDto)
        {
            TaskReminderRun taskReminderRun = null;

            if (taskReminderRunDto != null)
            {
                taskReminderRun = new TaskReminderRun();

                taskReminderRun.Id = taskReminderRunDto.Id;
                taskReminderRun.RunDate = taskReminderRunDto.RunDate;
                // The nested reminders go through TaskReminder.FromDto, which converts each
                // reminder together with its details and task into a new HashSet.
                taskReminderRun.TaskReminderList = TaskReminder.FromDto(taskReminderRunDto.TaskReminderList);
            }

            return taskReminderRun;
        }

        /// <summary>
        /// Same set rules as the other FromDto collection methods: runs that compare equal merge
        /// into one, and null DTOs become a single null element.
        /// </summary>
        public static HashSet<TaskReminderRun> FromDto(IList<TaskReminderRunDto> taskReminderRunDtoList)
        {
            HashSet<TaskReminderRun> taskReminderRunList = null;

            if (taskReminderRunDtoList != null)
            {
                taskReminderRunList = new HashSet<TaskReminderRun>();
                TaskReminderRun taskReminderRun;

                foreach (TaskReminderRunDto taskReminderRunDto in taskReminderRunDtoList)
                {
                    taskReminderRun = new TaskReminderRun();
                    taskReminderRun = FromDto(taskReminderRunDto);

                    taskReminderRunList.Add(taskReminderRun);
                }
            }

            return taskReminderRunList;
        }
    }
}
