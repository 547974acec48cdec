/*
 * One per-handler entry of a reminder, linking the handler by id and object to TaskReminderId,
 * with a bool Status that starts false.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Tasks.Dtos
{
    [Serializable]
    [Schema(ClassType.Entity)]
    public class TaskReminderDetailDto : BaseDto
    {
        public BaseDto HandlerObject = null!;
        public string TaskReminderId = null!;
        public string HandlerId = null!;
        public bool Status;
    }
}
