/*
 * Describes a reminder run with an optional RunDate and the reminders it covers. TaskReminderList
 * starts null, not empty.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Tasks.Dtos
{
    [Serializable]
    [Schema(ClassType.Entity)]
    public class TaskReminderRunDto : BaseDto
    {
        public string TaskReminderId = null!;
        public DateTime? RunDate = null;
        public List<TaskReminderDto> TaskReminderList = null!;
    }
}
