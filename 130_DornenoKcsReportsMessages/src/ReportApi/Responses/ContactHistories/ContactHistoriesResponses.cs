/*
 * BaseResponse typed over ApiContactHistoryDto, adding no members of its own.
 */
using Dorneno.Kcs.Reports.Dtos.ReportApi;

namespace Dorneno.Kcs.Reports.Messages.ReportApi.Responses.ContactHistories
{
    public class ContactHistoriesResponses : BaseResponse<ApiContactHistoryDto>
    {
    }
}
