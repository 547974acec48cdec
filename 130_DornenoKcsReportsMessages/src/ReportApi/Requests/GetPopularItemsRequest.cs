/*
 * Request choosing a PopularEntityType; when unset it holds the enum's zero value.
 */
using Dorneno.Kcs.Reports.Dtos.ReportApi;
using Dorneno.Kcs.Reports.Messages.ReportApi.Responses;

namespace Dorneno.Kcs.Reports.Messages.ReportApi.Requests
{
    public class GetPopularItemsRequest : BaseRequest
    {
        public PopularEntityType PopularEntityType { get; set; }
    }
}
