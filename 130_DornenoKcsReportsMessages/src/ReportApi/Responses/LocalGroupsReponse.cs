/*
 * BaseResponse typed over ApiLocalGroupDto, adding no members of its own.
 */
using Dorneno.Kcs.Reports.Dtos.ReportApi;

namespace Dorneno.Kcs.Reports.Messages.ReportApi.Responses
{
    public class LocalGroupsReponse : BaseResponse<ApiLocalGroupDto>
    {
    }
}
