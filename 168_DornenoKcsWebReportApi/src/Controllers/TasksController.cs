/*
 * Serves two GET endpoints, api/Tasks and api/Mailboxes, which read their requests from the query
 * string. Each action maps the request into service options, fetches data through the injected
 * task service and maps the result into a response object together with a total count. It also
 * writes a debug log line first. Every action inherits the class-level task-claim check with
 * access type read and is declared for API version 1.0.
 */
using System.Web.Http;
using System.Web.Http.Description;
using log4net;
using System.Threading.Tasks;
using Asp.Versioning;
using Dorneno.Kcs.Reports.ApiDataSource.IServices;
using Dorneno.Kcs.Reports.Messages.ReportApi.Requests;
using Dorneno.Kcs.Reports.Messages.ReportApi.Responses;
using Dorneno.Kcs.Web.ReportApi.Authorization;
using Dorneno.Kcs.Web.ReportApi.Mapping;

namespace Dorneno.Kcs.Web.ReportApi.Controllers
{
    /// <summary>
    /// Because this is set on the class, no action here runs unless the caller holds a task claim
    /// whose value is read, matched ignoring case.
    /// </summary>
    [ApiVersion("1.0")]
    [TaskAuthorize(AccessType = "read")]
    public class TasksController : ApiController
    {
        readonly ITaskService _taskService;

        readonly ILog _logger;

        public TasksController(ITaskService taskService)
        {
            _taskService = taskService;
            _logger = LogManager.GetLogger(typeof(TasksController));
        }

        /// <summary>
        /// Returns a list of Tasks.
        /// </summary>
        /// <param name="request">The request</param>
        /// <returns>The Tasks</returns>
        [Route("api/Tasks")]
        [HttpGet]
        [ResponseType(typeof(TasksResponse))]
        public async Task<IHttpActionResult> Tasks([FromUri] GetTasksRequest request)
        {
            _logger.Debug("Received request for Tasks");
            var options = request.MapToGetTaskOptions();

            // The list and the count receive the same options object, so a change to the mapping
            // affects both alike. The two calls run one after the other, not concurrently.
            var tasks = await _taskService.GetTasks(options);
            var count = await _taskService.GetTaskCount(options);

            var result = tasks.MapToTasksResponse(options, count);

            return Ok(result);
        }

        /// <summary>
        /// Returns a list of Mailboxes.
        /// </summary>
        /// <param name="request">The request</param>
        /// <returns>The Mailboxes</returns>
        [Route("api/Mailboxes")]
        [HttpGet]
        [ResponseType(typeof(TaskMaiboxesResponse))]
        public async Task<IHttpActionResult> Mailboxes([FromUri] GetTaskMailboxRequest request)
        {
            _logger.Debug("Received request for Task Mailboxes");

            var options = request.MapToGetTaskMailboxOptions();
     
            // Unlike Tasks, a single service call returns both the mailboxes and their TotalCount,
            // so no separate count query is made.
            var taskMailboxResults = await _taskService.GetTaskMailboxs(options);

            var result = taskMailboxResults.Mailboxes.MapToTaskMailboxesResponse(options, taskMailboxResults.TotalCount);

            return Ok(result);
        }
    }
}
