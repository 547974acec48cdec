/*
 * One case entity row for reports: its id, detail and creation data, plus the department, location
 * and local group as flat strings.
 */
using System;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Reports.Dtos;

namespace Dorneno.Kcs.Reports.Dtos
{
   [Serializable, SchemaAttribute(ClassType.Detailed)]
   public class CaseEntityDto : BaseDto
   {
      public string CaseEntityId { get; set; }
      public string Detail { get; set; }
      public string CreatedById { get; set; }
      public DateTime? CreatedDate { get; set; }
      /// <summary>
      /// Holds the creator as a full EmployeeDto beside CreatedById; the class does not keep the
      /// two in step.
      /// </summary>
      public EmployeeDto CreatedBy { get; set; }
      public string DepartmentName { get; set; }
      public string Location { get; set; }
      public string LocalGroup { get; set; }
   }
}
