/*
 * BaseResponse typed over ApiDepartmentDto, adding no members of its own.
 */
using Dorneno.Kcs.Reports.Dtos.ReportApi;

namespace Dorneno.Kcs.Reports.Messages.ReportApi.Responses
{
    public class DepartmentsResponse : BaseResponse<ApiDepartmentDto>
    {
    }
}
