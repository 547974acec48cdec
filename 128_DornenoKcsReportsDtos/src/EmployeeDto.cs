/*
 * Employee details for reports, held mostly in public fields, with the department and manager
 * nested as DepartmentDto and ManagerDto.
 */
using System;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Reports.Dtos
{
   [Serializable, SchemaAttribute(ClassType.Detailed)]
   public class EmployeeDto : BaseDto
   {
      public string LogOnUserName;
      public DepartmentDto Department;
      public string FirstName;
      public string Surname;
      public string Prefix;
      public string Initials;
      /// <summary>
      /// FullName and LocalGroup are properties while the other members are fields; FullName is
      /// stored as given, not built from FirstName, Prefix and Surname.
      /// </summary>
      public string FullName { get; set; }
      public string EmailAddress;
      public string ClusterAbbr;
      public string ClusterName;
      public string Location;
      public ManagerDto Manager;
      public string LocalGroup { get; set; }
   }
}
