/*
 * Report row for one call: extension, caller, called and call ids, handler, direction, time,
 * calling and holding totals with their text forms, and the list of PhoneActivityDto steps.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Reports.Dtos
{
   [Serializable, SchemaAttribute(ClassType.Detailed)]
   public class PhoneDto : BaseDto
   {
      public string Extension { get; set; }
      public string CallerId { get; set; }
      public string CallId { get; set; }
      public string CalledId { get; set; }
      public string HandlerId { get; set; }
      public EmployeeDto Handler;
      public CallType CallType { get; set; }
      public DateTime OnDateTime { get; set; }
      /// <summary>
      /// The long totals and their Text strings are set separately, and nothing here formats one
      /// from the other.
      /// </summary>
      public long TotalCallingTime { get; set; }
      public long TotalHoldingTime { get; set; }
      /// <summary>
      /// PhoneActivities is not initialised and is null until assigned.
      /// </summary>
      public List<PhoneActivityDto> PhoneActivities { get; set; }
      public string DepartmentName { get; set; }
      public string Location { get; set; }
      public string TotalCallingTimeText { get; set; }
      public string TotalHoldingTimeText { get; set; }
      public string LocalGroup { get; set; }

   }
}
