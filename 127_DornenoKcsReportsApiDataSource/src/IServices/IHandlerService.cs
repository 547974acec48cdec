/*
 * Declares asynchronous handler lookups. Employees and departments return result wrappers, while
 * roles and local groups return plain lists paired with count methods that take no options.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Dorneno.Kcs.Reports.ApiDataSource.Models;
using Dorneno.Kcs.Reports.Dtos.ReportApi;

namespace Dorneno.Kcs.Reports.ApiDataSource.IServices
{
    public interface IHandlerService
    {
        Task<GetEmployeesResult> GetEmployees(GetEmployeesOptions options);

        Task<GetDepartmentsResult> GetDepartments(GetHandlersOptions options);

        Task<IEnumerable<ApiRoleDto>> GetRoles(GetHandlersOptions options);

        Task<int> GetRoleCount();

        Task<IEnumerable<ApiLocalGroupDto>> GetLocalgroups(GetHandlersOptions options);

        Task<int> GetLocalgroupsCount();
    }
}
