/*
 * Report row for one unsuccessful attempt: the user, the viewed date and time, the object's id,
 * detail and content type, and the department, location and local group.
 */
using System;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Reports.Dtos;

namespace Dorneno.Kcs.Reports.Dtos
{
   [Serializable, SchemaAttribute(ClassType.Detailed)]
   public class UnsuccessfulAttemptsDto : BaseDto
   {
      public string UserId { get; set; }
      public DateTime? ViewedDateTime { get; set; }
      public string ObjectId { get; set; }
      public string ObjectDetail { get; set; }
      public string ObjectContentType { get; set; }
      /// <summary>
      /// User is a field, and the class does not tie it to UserId.
      /// </summary>
      public EmployeeDto User;
      public string DepartmentName { get; set; }
      public string Location { get; set; }
      public string LocalGroup { get; set; }
   }
}
