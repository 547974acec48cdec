/*
 * A reminder for the task named by TaskId, with an optional date and per-handler details.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Tasks.Dtos
{
    [Serializable]
    [Schema(ClassType.Entity)]
    public class TaskReminderDto : BaseDto
    {
        public string TaskId = null!;
        public DateTime? ReminderDate = null;
        public List<TaskReminderDetailDto> TaskReminderDetailList = null!;

        /// <summary>
        /// Holding the TaskDto object lets a reminder and its task's TaskReminderList reference
        /// each other.
        /// </summary>
        public TaskDto TaskDto = null!;
    }
}
