/*
 * Task query options read by TaskService.BuildQuery. StartDate and EndDate bound whole days,
 * TaskScope picks which date they apply to, TaskType.None skips the type filter, and the id fields
 * filter by task creator.
 */
using Dorneno.Kcs.Reports.Dtos;
using Dorneno.Kcs.Reports.Dtos.ReportApi;
using System;

namespace Dorneno.Kcs.Reports.ApiDataSource.Models
{
    public class GetTasksOptions : BaseOptions
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public TaskType TaskType { get; set; }
        public bool IsWeekendIncluded { get; set; }
        public TaskScope TaskScope { get; set; }
        public string UserRoleId { get; set; }
        public string Location { get; set; }
        public string LocalGroupId { get; set; }
        public string DepartmentId { get; set; }
    }
}
