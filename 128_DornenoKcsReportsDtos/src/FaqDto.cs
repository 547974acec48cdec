/*
 * Report row for FAQ views: the FAQ, a view Count, the viewing user and date, and the department,
 * location and local group.
 */
using System;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Reports.Dtos
{
   [Serializable, SchemaAttribute(ClassType.Detailed)]
   public class FaqDto : BaseDto
   {
      public string FaqId { get; set; }
      public string Detail { get; set; }
      public int Count { get; set; }
      public string UserId { get; set; }
      public DateTime? ViewedDate { get; set; }
      /// <summary>
      /// User is a field, and the class does not tie it to UserId.
      /// </summary>
      public EmployeeDto User;
      public string DepartmentName { get; set; }
      public string Location { get; set; }
      public string LocalGroup { get; set; }
   }
}
