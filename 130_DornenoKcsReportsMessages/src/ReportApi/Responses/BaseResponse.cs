using System.Collections.Generic;

namespace Dorneno.Kcs.Reports.Messages.ReportApi.Responses
{
    /// <summary>
    /// One page of items returned by the report API, with the total count over all pages.
    /// </summary>
    public class BaseResponse<T>
    {
        public IEnumerable<T> Items { get; set; }
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public int TotalCount { get; set; }
    }
}
