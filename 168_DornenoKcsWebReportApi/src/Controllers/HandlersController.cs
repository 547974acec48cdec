/*
 * Serves handler report data through GET endpoints: employees, departments, roles and local
 * groups. All of them sit behind a handler authorize attribute with AccessType "read". Each action
 * maps query parameters to options, awaits IHandlerService and maps the result together with the
 * options and a total count. Employees has its own request type and mapper, while the other three
 * share BaseRequest and MapToGetHandlersOptions.
 */
using log4net;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using Asp.Versioning;
using Dorneno.Kcs.Reports.ApiDataSource.IServices;
using Dorneno.Kcs.Reports.Messages.ReportApi.Responses;
using Dorneno.Kcs.Web.ReportApi.Mapping;
using Dorneno.Kcs.Reports.Messages.ReportApi.Requests;
using Dorneno.Kcs.Web.ReportApi.Authorization;

namespace Dorneno.Kcs.Web.ReportApi.Controllers
{
    [ApiVersion("1.0")]
    [HandlerAuthorize(AccessType = "read")]
    public class HandlersController : ApiController
    {
        private readonly IHandlerService _handlerService;
        private readonly ILog _logger;

        public HandlersController(IHandlerService handlerService)
        {
            _handlerService = handlerService;
            _logger = LogManager.GetLogger(typeof(HandlersController));
        }

        [Route("api/Handlers/Employees")]
        [HttpGet]
        [ResponseType(typeof(EmployeesResponse))]
        public async Task<IHttpActionResult> Employees([FromUri] GetEmployeesRequest request)
        {
            _logger.Debug("Received request for Employees");

            // Employees and Departments get their rows and total count together in one service
            // result.
            var options = request.MapToGetEmployeesOptions();
            var employeeResult = await _handlerService.GetEmployees(options);

            var response = employeeResult.Employees.MapToGetEmployeesResponse(options, employeeResult.TotalCount);

            return Ok(response);
        }

        [Route("api/Handlers/Departments")]
        [HttpGet]
        [ResponseType(typeof(DepartmentsResponse))]
        public async Task<IHttpActionResult> Departments([FromUri] BaseRequest request)
        {
            _logger.Debug("Received request for Departments");

            var options = request.MapToGetHandlersOptions();
            var departmentResult = await _handlerService.GetDepartments(options);

            var response = departmentResult.Departments.MapToDepartmentsResponse(options, departmentResult.TotalCount);

            return Ok(response);
        }

        [Route("api/Handlers/Roles")]
        [HttpGet]
        [ResponseType(typeof(RolesResponse))]
        public async Task<IHttpActionResult> Roles([FromUri] BaseRequest request)
        {
            _logger.Debug("Received request for Roles");

            var options = request.MapToGetHandlersOptions();

            // The count call receives no options, so the reported total does not depend on this
            // request's filters. The rows, in contrast, are fetched with them.
            var roles = await _handlerService.GetRoles(options);
            var totalCount = await _handlerService.GetRoleCount();

            var response = roles.MapToRolesResponse(options, totalCount);

            return Ok(response);
        }

        [Route("api/Handlers/LocalGroups")]
        [HttpGet]
        [ResponseType(typeof(LocalGroupsReponse))]
        public async Task<IHttpActionResult> LocalGroups([FromUri] BaseRequest request)
        {
            _logger.Debug("Received request for LocalGroups");

            var options = request.MapToGetHandlersOptions();

            // Same pattern as Roles: the rows use the request's options, while the count call
            // takes none.
            var localgroups = await _handlerService.GetLocalgroups(options);
            var totalCount = await _handlerService.GetLocalgroupsCount();

            var response = localgroups.MapTLocalgroupsResponse(options, totalCount);

            return Ok(response);
        }
    }
}
