namespace Dorneno.Kcs.Reports.Messages.ReportApi.Requests
{
    /// <summary>
    /// Paging and sorting of a report API request; SortBy names a field, with a leading "-" for
    /// descending order.
    /// </summary>
    public class BaseRequest
    {
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public string SortBy { get; set; }
    }
}
