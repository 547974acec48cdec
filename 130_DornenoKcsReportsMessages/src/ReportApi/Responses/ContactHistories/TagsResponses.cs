/*
 * BaseResponse typed over ApiContactTagDto, adding no members of its own.
 */
using Dorneno.Kcs.Reports.Dtos.ReportApi;

namespace Dorneno.Kcs.Reports.Messages.ReportApi.Responses.ContactHistories
{
    public class TagsResponses : BaseResponse<ApiContactTagDto>
    {
    }
}
