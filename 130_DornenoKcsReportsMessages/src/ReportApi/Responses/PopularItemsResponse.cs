/*
 * BaseResponse typed over ApiPopularItemDto, adding no members of its own.
 */
using Dorneno.Kcs.Reports.Dtos.ReportApi;

namespace Dorneno.Kcs.Reports.Messages.ReportApi.Responses
{
    public class PopularItemsResponse : BaseResponse<ApiPopularItemDto>
    {
    }
}
