/*
 * Filters for querying contact histories over a date range by contact type, department, location,
 * customer role, user role and local group.
 */
using System;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Reports.Messages.ReportApi.Responses;

namespace Dorneno.Kcs.Reports.Messages.ReportApi.Requests
{
    public class GetContactHistoriesRequest : BaseRequest
    {
        /// <summary>
        /// When unset, StartDate and EndDate are DateTime.MinValue, the string filters are null and
        /// IsWeekendIncluded is false.
        /// </summary>
        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public ContactTypeOption ContactTypeOption { get; set; }

        public string DepartmentId { get; set; }

        public string Location { get; set; }

        public string CustomerRole { get; set; }

        public string UserRoleId { get; set; }

        public string LocalGroupId { get; set; }

        public bool IsWeekendIncluded { get; set; }
    }
}
