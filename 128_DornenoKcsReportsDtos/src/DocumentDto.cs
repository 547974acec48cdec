/*
 * Report row for a document: id, detail, creation data, and the department, location and local
 * group as strings.
 */
using System;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Reports.Dtos
{
   [Serializable, SchemaAttribute(ClassType.Detailed)]
   public class DocumentDto : BaseDto
   {
      public string DocumentId { get; set; }

      public string Detail { get; set; }

      public string CreatedById { get; set; }
      
      public DateTime? CreatedDate { get; set; }

      /// <summary>
      /// CreatedBy is a field, unlike the properties around it, and the class does not tie it to
      /// CreatedById.
      /// </summary>
      public EmployeeDto CreatedBy;

      public string DepartmentName { get; set; }

      public string Location { get; set; }

      public string LocalGroup { get; set; }
   }
}
