/*
 * Employee query request narrowed by one Location string, null when unset.
 */
namespace Dorneno.Kcs.Reports.Messages.ReportApi.Requests
{
    public class GetEmployeesRequest : BaseRequest
    {
        public string Location { get; set; }
    }
}
