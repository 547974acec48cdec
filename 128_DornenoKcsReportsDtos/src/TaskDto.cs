/*
 * Report row for one task: type and status with their texts, dates, the TaskHandlerDto list,
 * contact person, main entity and creator, plus one handler's id, name and department flattened
 * beside the list.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Reports.Dtos
{
   [Serializable, SchemaAttribute(ClassType.Detailed)]
   public class TaskDto : BaseDto
   {
      public string TaskId { get; set; }
      /// <summary>
      /// TaskType, CreatedById, CurrentStatus, ContactPerson and the main entity members are fields
      /// and the rest are properties, so reflection over properties only misses these fields.
      /// </summary>
      public TaskType TaskType;
      public string TaskTypeText { get; set; }
      public DateTime? CreatedDate { get; set; }
      public string CreatedById;
      public string Question { get; set; }

      public CallbackNoteStatus CurrentStatus;
      public string CurrentStatusText { get; set; }
      public DateTime? HandleDate { get; set; }
      /// <summary>
      /// This list starts empty, so handlers can be added to a new instance without a null check.
      /// </summary>
      public List<TaskHandlerDto> TaskHandlerList = new List<TaskHandlerDto>();
      public string ContactPerson;
      public DateTime? RequiredCallbackDate { get; set; }
      public string MainEntityId;
      public MainEntityType MainEntityType;
      public string MainEntityDetail;
      public EmployeeDto CreatedBy { get; set; }
      public string DepartmentName { get; set; }
      public string Location { get; set; }
      public string Tags { get; set; }
      public string HandlerId { get; set; }
      public string HandlerName { get; set; }
      public string HandlerDepartmentName { get; set; }
      public string LocalGroup { get; set; }
      public string RoleId { get; set; }

   }
}
