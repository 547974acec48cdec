/*
 * Report row for one email: its handler, when it was received and handled, and the department,
 * location and local group.
 */
using System;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Reports.Dtos
{
   [Serializable, SchemaAttribute(ClassType.Detailed)]
   public class EmailDto : BaseDto
   {
      public string EmailId { get; set; }

      public string HandlerId { get; set; }

      public DateTime? ReceivedDate { get; set; }

      public DateTime? HandledDate { get; set; }

      public string DepartmentName { get; set; }
      public string Location { get; set; }
      /// <summary>
      /// User is a public field holding an EmployeeDto, and the class does not tie it to HandlerId.
      /// </summary>
      public EmployeeDto User;
      public string LocalGroup { get; set; }

      public EmailDto() : base()
      {

      }
   }
}
