/*
 * Records one step in a task's history: the status and its text, when it was recorded, the reason,
 * who made it, the handler list for that step and related entities.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Tasks.Dtos
{
    [Serializable]
    [Schema(ClassType.Entity)]
    public class TaskHistoryDto : BaseDto
    {
        public string TaskId { get; set; } = null!;
        public TaskStatus Status { get; set; }
        public string StatusText { get; set; } = null!;
        /// <summary>
        /// DateRecorded is not nullable, so an unset value reads DateTime.MinValue.
        /// </summary>
        public DateTime DateRecorded { get; set; }
        public string Reason { get; set; } = null!;
        public string ReasonFreeText { get; set; } = null!;
        public string CreatedById { get; set; } = null!;
        public BaseDto CreatedBy { get; set; } = null!;
        public List<TaskHandlerDto> TaskHandlerList { get; set; } = null!;
        /// <summary>
        /// User is also the enum's value 0. Without a string converter, JSON writes 0.
        /// </summary>
        public TaskReplyBy ReplyBy { get; set; } = TaskReplyBy.User;
        public List<RelatedEntityDto> RelatedEntityList { get; set; } = null!;
    }
}
