/*
 * Links a task to a handler and an assignee, each with its ForwardToEntityType kind, plus
 * department id and name.
 */
using System;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Reports.Dtos
{
   [Serializable, SchemaAttribute(ClassType.Detailed)]
   public class TaskHandlerDto : BaseDto
   {
      public string TaskId;
      public string HandlerId;
      public ForwardToEntityType HandlerType;
      public string AssignedToId;
      public ForwardToEntityType AssignedToType;
      public string DepartmentId;
      /// <summary>
      /// Typed as BaseDto, so it can hold an EmployeeDto, a DepartmentDto or any other DTO derived
      /// from it.
      /// </summary>
      public BaseDto Handler;
      public string DepartmentName;
   }
}
