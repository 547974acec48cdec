/*
 * Records an audit trail around every Web API action this attribute is applied to, unless the
 * action is marked with SkipAuditFilterAttribute. Before the action runs, OnActionExecutingAsync
 * resolves a ZgwAuditService and gives it the controller's ServiceContext. It then stores the
 * service and the trail from InitAuditTrail in the request properties. After the action,
 * OnActionExecutedAsync takes both back out and calls CommitAuditTrail, so the two hooks share
 * state only through those two property keys. Both hooks do nothing when model validation failed.
 */
namespace Dorneno.Zgw.Audit.Filters
{
    #region

    using System;
    using System.Collections.Concurrent;
    using System.Linq;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Web.Http.Controllers;
    using System.Web.Http.Dependencies;
    using System.Web.Http.Filters;

    using Dorneno.Zgw.Base;
    using Dorneno.Zgw.Base.Controllers;
    using Dorneno.Zgw.Base.Models;
    using Dorneno.Zgw.Common;

    #endregion

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
    public class ZgwAuditFilter : ActionFilterAttribute
    {
        /// <summary>
        /// Request property keys that carry the audit service and its trail from the executing hook
        /// to the executed hook of the same request.
        /// </summary>
        private const string AuditServicePropertyKey = "Dorneno.Zgw.Audit.Filters.ZgwAuditFilter.AuditService";
        private const string AuditTrailPropertyKey = "Dorneno.Zgw.Audit.Filters.ZgwAuditFilter.AuditTrail";

        /// <summary>
        /// When the executing hook stored no service, because the action was skipped, nothing is
        /// committed here.
        /// </summary>
        public override async Task OnActionExecutedAsync(HttpActionExecutedContext actionExecutedContext, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (actionExecutedContext.ActionContext.ModelState.IsValid)
            {
                if (actionExecutedContext.Exception != null)
                {
                    // Gives the failed action a response carrying the status code derived from the
                    // exception, so CommitAuditTrail has a status code to record.
                    actionExecutedContext.ActionContext.Response = new HttpResponseMessage { StatusCode = Utility.GetExceptionStatusCode(actionExecutedContext) };
                }
                var properties = actionExecutedContext.ActionContext.Request.Properties;
                object serviceObject;
                object trailObject;
                var auditService = properties.TryGetValue(AuditServicePropertyKey, out serviceObject) ? serviceObject as ZgwAuditService : null;
                var auditTrail = properties.TryGetValue(AuditTrailPropertyKey, out trailObject) ? trailObject as AuditTrail : null;
                if (auditService != null)
                {
                    // A missing or wrongly typed trail is replaced by an empty one, so the commit
                    // still runs.
                    await auditService.CommitAuditTrail(actionExecutedContext.ActionContext, auditTrail ?? new AuditTrail());
                }

                if (actionExecutedContext.Exception != null)
                {
                    // Clears the temporary response again, so Web API goes on to raise the
                    // original exception instead of returning that response.
                    actionExecutedContext.ActionContext.Response = null;
                }
            }
        }

        public override async Task OnActionExecutingAsync(HttpActionContext actionContext, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Only attributes on the action descriptor are checked here.
            if (actionContext.ActionDescriptor.GetCustomAttributes<SkipAuditFilterAttribute>().Any()) return;
            if (actionContext.ModelState.IsValid)
            {
                // The service instance resolved here is the one committed later, because it is
                // kept in the request properties.
                var zgwAuditService = actionContext.RequestContext.Configuration.DependencyResolver.GetService(typeof(ZgwAuditService)) as ZgwAuditService;
                actionContext.Request.Properties[AuditServicePropertyKey] = zgwAuditService;
                // ServiceContext must be set before InitServiceFromController and InitAuditTrail,
                // because the audit service's lazily initialised sub-services read it.
                zgwAuditService.ServiceContext = GetServiceContext(actionContext);
                zgwAuditService.InitServiceFromController(zgwAuditService.ServiceContext);
                actionContext.Request.Properties[AuditTrailPropertyKey] = await zgwAuditService.InitAuditTrail(actionContext);

            }
        }

        /// <summary>
        /// Expects the controller to derive from BaseControllerBase, since the cast result is used
        /// without a null check.
        /// </summary>
        private ServiceContext GetServiceContext(HttpActionContext actionContext)
        {
            var controller = actionContext.ControllerContext.Controller as BaseControllerBase;
            return controller.ServiceContext;
        }
    }
    /// <summary>
    /// Marker placed on an action to exclude it from auditing by ZgwAuditFilter.
    /// </summary>
    public class SkipAuditFilterAttribute : Attribute
    {
    }
}
