/*
 * BaseResponse typed over ApiEmployeeDto, adding no members of its own.
 */
using Dorneno.Kcs.Reports.Dtos.ReportApi;

namespace Dorneno.Kcs.Reports.Messages.ReportApi.Responses
{
    public class EmployeesResponse : BaseResponse<ApiEmployeeDto>
    {
    }
}
