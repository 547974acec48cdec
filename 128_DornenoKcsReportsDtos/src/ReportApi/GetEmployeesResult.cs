/*
 * Employee list result for the report API. Each ApiEmployeeDto nests its department as
 * ApiDepartmentDto and its local groups as ApiLocalGroupDto, while Manager reuses the report-side
 * ManagerDto. TotalCount is set independently of Employees.
 */
using System.Collections.Generic;

namespace Dorneno.Kcs.Reports.Dtos.ReportApi
{
    public class GetEmployeesResult
    {
        public IEnumerable<ApiEmployeeDto> Employees { get; set; }
        public int TotalCount { get; set; }
    }

    public class ApiEmployeeDto
    {
        public string Id { get; set; }
        public string LogOnUserName { get; set; }
        /// <summary>
        /// Manager is a public field, unlike the other members, so serialization or mapping that
        /// handles properties only skips it.
        /// </summary>
        public ManagerDto Manager;
        public ApiDepartmentDto Department { get; set; }
        public string FirstName { get; set; }
        public string Surname { get; set; }
        public string Prefix { get; set; }
        public string Initials { get; set; }
        public string FullName { get; set; }
        public string EmailAddress { get; set; }
        public string ClusterAbbr { get; set; }
        public string ClusterName { get; set; }
        public string Location { get; set; }
        /// <summary>
        /// Where EmployeeDto has a single LocalGroup string, this holds a sequence of groups.
        /// </summary>
        public IEnumerable<ApiLocalGroupDto> LocalGroups { get; set; }
    }

    public class ApiLocalGroupDto
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
