/*
 * Department list result of id and name pairs, with a TotalCount set independently of the number
 * of items.
 */
using System.Collections.Generic;

namespace Dorneno.Kcs.Reports.Dtos.ReportApi
{
    public class GetDepartmentsResult
    {
        public IEnumerable<ApiDepartmentDto> Departments { get; set; }
        public int TotalCount { get; set; }
    }

    public class ApiDepartmentDto
    {
        public string Id { get; set; }    
        public string Name { get; set; }
    }
}
