/*
 * Task query filters: a date range, TaskType, TaskScope, weekend inclusion, and user role,
 * location, local group and department identifiers.
 */
using System;
using Dorneno.Kcs.Reports.Dtos;
using Dorneno.Kcs.Reports.Dtos.ReportApi;

namespace Dorneno.Kcs.Reports.Messages.ReportApi.Requests
{
    public class GetTasksRequest : BaseRequest
    {
        /// <summary>
        /// When unset, the dates are DateTime.MinValue, the strings are null and IsWeekendIncluded
        /// is false.
        /// </summary>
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
