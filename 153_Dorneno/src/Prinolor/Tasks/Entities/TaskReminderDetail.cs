/*
 * Converts reminder detail entities to and from transfer objects; each detail links a reminder to
 * a handler and has a boolean status. The entity-to-DTO path also resolves the handler: it looks
 * up each detail's handler id in the caller's dictionary of employee DTOs and attaches any match
 * as HandlerObject. The DTO-to-entity path copies only the plain fields, so a handler object on
 * the DTO is not carried back. Collection methods loop over the single-item ones and turn null
 * input into null and empty input into empty output.
 */
namespace Dorneno.Kcs.Tasks.Entities
{
    using System.Collections;
    using System.Collections.Generic;

    using Dorneno.Kcs.Core.Dtos;
    using Dorneno.Kcs.Core.Entities;
    using Dorneno.Kcs.Core.Global;
    using Dorneno.Kcs.Tasks.Dtos;

    [Schema(ClassType.Product)]
    public class TaskReminderDetail : BaseEntity
    {
        private string taskReminderId;

        private string handlerId;

        private bool status;

        public virtual string TaskReminderId
        {
            get
            {
                return this.taskReminderId;
            }

            set
            {
                this.taskReminderId = value;
            }
        }

        public virtual string HandlerId
        {
            get
            {
                return this.handlerId;
            }

            set
            {
                this.handlerId = value;
            }
        }

        public virtual bool Status
        {
            get
            {
                return this.status;
            }

            set
            {
                this.status = value;
            }
        }

        /// <summary>
        /// TaskReminder.ToDto calls this with the same dictionary for every detail, so one lookup
        /// table serves the whole set; a null entry in the set becomes a null entry in the list.
        /// </summary>
        public static List<TaskReminderDetailDto> ToDto(ISet<TaskReminderDetail> taskReminderDetailList, Dictionary<string, BaseDto> employeeList)
        {
            List<TaskReminderDetailDto> taskReminderDetailDtoList = null;

            if (taskReminderDetailList != null)
            {
                taskReminderDetailDtoList = new List<TaskReminderDetailDto>();

                foreach (TaskReminderDetail taskReminderDetail in taskReminderDetailList)
                {
                    taskReminderDetailDtoList.Add(ToDto(taskReminderDetail, employeeList));
                }
            }

            return taskReminderDetailDtoList;
        }

        public static TaskReminderDetailDto ToDto(TaskReminderDetail taskReminderDetail, Dictionary<string, BaseDto> employeeList)
        {
            TaskReminderDetailDto taskReminderDetailDto = null;

            if (taskReminderDetail != null)
            {
                taskReminderDetailDto = new TaskReminderDetailDto();

                taskReminderDetailDto.Id = taskReminderDetail.Id;
                taskReminderDetailDto.TaskReminderId = taskReminderDetail.TaskReminderId;
                taskReminderDetailDto.HandlerId = taskReminderDetail.HandlerId;

                // The null-or-empty check on HandlerId comes before ContainsKey because Dictionary
                // throws on a null key. Example: HandlerId "E7" with a dictionary holding "E7"
                // gets that entry. An id absent from the dictionary, an empty id, or a null or
                // empty dictionary leaves HandlerObject unset.
                if (employeeList != null && employeeList.Count > 0 && !string.IsNullOrEmpty(taskReminderDetail.HandlerId)
                    && employeeList.ContainsKey(taskReminderDetail.HandlerId))
                {
                    taskReminderDetailDto.HandlerObject = employeeList[taskReminderDetail.HandlerId];
                }

                taskReminderDetailDto.Status = taskReminderDetail.Status;
            }

            return taskReminderDetailDto;
        }

        /// <summary>
        /// This is the reverse of ToDto but needs no dictionary, because HandlerObject is not
        /// mapped back and only HandlerId links the entity to its handler.
        /// </summary>
        public static TaskReminderDetail FromDto(TaskReminderDetailDto taskReminderDetailDto)
        {
            TaskReminderDetail taskReminderDetail = null;

            if (taskReminderDetailDto != null)
            {
                taskReminderDetail = new TaskReminderDetail();

                taskReminderDetail.Id = taskReminderDetailDto.Id;
                taskReminderDetail.TaskReminderId = taskReminderDetailDto.TaskReminderId;
                taskReminderDetail.HandlerId = taskReminderDetailDto.HandlerId;
                taskReminderDetail.Status = taskReminderDetailDto.Status;
            }

            return taskReminderDetail;
        }

        /// <summary>
        /// The result is a HashSet, so converted details that compare equal collapse to one, and
        /// null DTOs become a single null element.
        /// </summary>
        public static HashSet<TaskReminderDetail> FromDto(IList<TaskReminderDetailDto> taskReminderDetailDtoList)
        {
            HashSet<TaskReminderDetail> taskReminderDetailList = null;

            if (taskReminderDetailDtoList != null)
            {
                taskReminderDetailList = new HashSet<TaskReminderDetail>();
                TaskReminderDetail taskReminderDetail;

                foreach (TaskReminderDetailDto taskReminderDetailDto in taskReminderDetailDtoList)
                {
                    taskReminderDetail = new TaskReminderDetail();
                    taskReminderDetail = FromDto(taskReminderDetailDto);

                    taskReminderDetailList.Add(taskReminderDetail);
                }
            }

            return taskReminderDetailList;
        }
    }
}
