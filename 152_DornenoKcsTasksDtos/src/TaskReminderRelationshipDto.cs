/*
 * Joins one reminder to one reminder run, both by id and by object. This class does not keep the
 * objects in step with the ids.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Tasks.Dtos
{
    [Serializable]
    [Schema(ClassType.Entity)]
    public class TaskReminderRelationshipDto : BaseDto
    {
        public string TaskReminderRunId = null!;
        public string TaskReminderId = null!;

        public TaskReminderDto TaskReminderDto = null!;
        public TaskReminderRunDto TaskReminderRunDto = null!;
    }
}
