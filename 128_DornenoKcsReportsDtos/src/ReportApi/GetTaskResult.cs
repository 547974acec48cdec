/*
 * Task shapes for the report API. ApiTaskDto carries a task's type, status, dates, main entity and
 * tags, plus a sequence of ApiTaskHandlerDto entries. Each entry names a handler and an assignee,
 * each with its ForwardToEntityType kind, and a department id.
 */
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Kcs.Reports.Dtos.ReportApi
{
    public class ApiTaskHandlerDto
    {
        public string HandlerId { get; set; }
        public ForwardToEntityType HandlerType { get; set; }
        public string AssignedToId { get; set; }
        public ForwardToEntityType AssignedToType { get; set; }
        public string DepartmentId { get; set; }
    }

    public class ApiTaskDto
    {
        public string TaskId { get; set; }
        public TaskType TaskType { get; set; }
        public DateTime? CreatedDate { get; set; }
        public string CreatedById { get; set; }
        public string Question { get; set; }
        public CallbackNoteStatus CurrentStatus { get; set; }
        public string ContactPerson { get; set; }
        public string MainEntityId { get; set; }
        public MainEntityType MainEntityType { get; set; }
        public string MainEntityDetail { get; set; }
        public DateTime? HandleDate { get; set; }
        public DateTime? RequiredCallbackDate { get; set; }
        /// <summary>
        /// This field starts as an empty sequence, so it is never null on a new instance;
        /// IEnumerable has no Add, so callers replace the sequence instead of appending to it.
        /// </summary>
        public IEnumerable<ApiTaskHandlerDto> TaskHandlerList = Enumerable.Empty<ApiTaskHandlerDto>();
        /// <summary>
        /// Tags is a list here but a single string in TaskDto, and it is null until assigned.
        /// </summary>
        public List<string> Tags { get; set; }
        public string RoleId { get; set; }
        public string CreatedByName { get; set; }
        public string Location { get; set; }
        public string DepartmentId { get; set; }
    }
}
