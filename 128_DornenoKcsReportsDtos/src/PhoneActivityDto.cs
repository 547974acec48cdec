/*
 * One step of a phone call: the CallStatusEnum action, when it happened, free-form ActionData, and
 * the call and phone ids.
 */
using System;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Reports.Dtos
{
   [Serializable, SchemaAttribute(ClassType.Detailed)]
   public class PhoneActivityDto : BaseDto
   {
      public string PhoneId { get; set; }
      public CallStatusEnum Action { get; set; }
      public DateTime ActionTime { get; set; }
      public string ActionData { get; set; }
      public string CallId { get; set; }
   }
}
