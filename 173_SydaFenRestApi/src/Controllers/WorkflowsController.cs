using System;
using System.Net;
using System.Web.Http;
using Microsoft.Web.Http;
using SydaFen.RestApi.Model;
using Swashbuckle.Swagger.Annotations;
using SydaFen.RestApi.Services.Workflow;

namespace SydaFen.RestApi.Controllers {
    /// <summary>
    /// Represents a resource controller which provides the GET
    /// method 'GetWorkflowInstances' and a POST/LINK method
    /// called 'LinkWorkflow' for workflow instances.
    /// </summary>
    [ApiVersion("1.0")]
    public class WorkflowsController : BaseController
    {
        private IWorkflowsService m_Svc;

        /// <summary>
        /// Gets the workflows service for this controller.
        /// </summary>
        /// <value>The <see cref="IWorkflowsService"/> instance.</value>
        private IWorkflowsService WorkflowsService {
            get {
                // The service arrives from the container without an application context, so it is
                // bound to this controller on first use; later reads find App set and skip the
                // call. Touching m_Svc directly skips this binding.
                if ((null == m_Svc.App)){
                    m_Svc.InitServiceFromController(this);
                }
                return m_Svc;
            }
        }

        /// <summary>
        /// Initializes a new instance of the WorkflowsController class.
        /// </summary>
        public WorkflowsController(IWorkflowsService svc)
        {
            // The service is injected by the container; it is not ready for use until the
            // WorkflowsService property binds it.
            m_Svc = svc;
        }


        /// <summary>
        /// Gets a collection of all workflow instance items from a specific item
        /// type.
        /// </summary>
        /// <param name="itemType">
        /// The item type for which to return the workflow instance
        /// items.
        /// </param>
        [HttpGet]
        [Route("api/v{api-version:apiVersion}/workflows/{itemType}")]
        [SwaggerResponse(HttpStatusCode.InternalServerError, "Internal server error")]
        [SwaggerResponse(HttpStatusCode.Forbidden, "Source or Target item access is denied")]
        [SwaggerResponse(HttpStatusCode.Unauthorized)]
        [SwaggerResponse(HttpStatusCode.BadRequest, "Invalid workflow item type")]
        [SwaggerResponse(HttpStatusCode.NotFound, "Item not found")]
        public IHttpActionResult GetWorkflowInstances(string itemType, [FromUri] ODataQueryParameters oDataQuery)
        {
            // The cut-off date comes from the request through the base controller, so only
            // instances changed after it are listed.
            DateTime modifiedSince = GetModifiedSinceDate();
            DateTime timestamp = DateTime.MinValue;
            // The service reports the latest change time through timestamp, which starts at
            // DateTime.MinValue in case nothing sets it.
            ODataResultSet<Workflow> workflows = WorkflowsService.GetWorkflowsByItemType(itemType, modifiedSince, out timestamp, oDataQuery);
            // Builds the response with cache-control headers from the result set and the
            // timestamp; the empty string passes no extra value for that argument.
            return ResponseMessage(GetResponseMessageCacheControl(workflows, string.Empty, timestamp));
        }

        /// <summary>
        /// Creates new stand-alone workflow instance Item to which other items can
        /// be linked, returning URL from which this newly created workflow
        /// instance list can be accessed.
        /// </summary>
        /// <param name="workflowItemKey">
        /// Workflow reference item type key.
        /// </param>
        /// <param name="itemKey">
        /// Key of the item to link.
        /// </param>
        [AcceptVerbs("POST", "LINK")]
        [Route("api/v{api-version:apiVersion}/workflows/{workflowItemKey}")]
        [SwaggerResponse(HttpStatusCode.Created, "Returns created resource's collection link")]
        [SwaggerResponse(HttpStatusCode.InternalServerError, "Internal server error")]
        [SwaggerResponse(HttpStatusCode.BadRequest)]
        [SwaggerResponse(HttpStatusCode.Forbidden, "Source or Target item access is denied")]
        [SwaggerResponse(HttpStatusCode.Unauthorized)]
        public IHttpActionResult LinkWorkflow(string workflowItemKey, [FromBody] string itemKey)
        {
            // The service takes the item key first and the workflow key second, the reverse of
            // this action's parameters.
            string outSourceItemKey = this.WorkflowsService.LinkWorkflow(itemKey, workflowItemKey);
            // The returned key is used both as the Location of the 201 response and as its body.
            return Created(outSourceItemKey, outSourceItemKey);
        }
    }
}
