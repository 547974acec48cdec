/*
 * Returns a 400 problem+json response built from the ModelState when model binding has failed, and
 * on success copies the request's Content-Crs header to the response and adds an API-version
 * header. Setting context.Response in OnActionExecuting stops the action from running. Both paths
 * format the version from the request with the shared minorVersion.
 */
using Dorneno.Zgw.Base.Models;
using Dorneno.Zgw.Common;
using Dorneno.Zgw.Drc.ActionFilters;
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;

namespace Dorneno.Zgw.Drc.ActionFilters
{
    /// <summary>
    /// Validates the model with DataAnnotations
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false)]
    public class ValidateModelAttribute : ActionFilterAttribute
    {
        /// <summary>
        /// Static and public, so one value is shared by every use of this filter and a change
        /// affects all later responses.
        /// </summary>
        public static string minorVersion = "5.1";

        /// <summary>
        /// Occurs before the action method is invoked.
        /// </summary>
        /// <param name="context">The context for the action.</param>
        public override void OnActionExecuting(HttpActionContext context)
        {
            // A valid ModelState adds nothing here and lets the action run.
            if (!context.ModelState.IsValid)
            {
                ValidatieFout error = new ValidatieFout(context.ModelState)
                {
                    Code = HttpStatusCode.BadRequest.ToString(),
                    Status = 400,
                    Title = "Bad request"
                };

                Trace.TraceError(ExceptionBuilder.GetExceptionMessageToLog(context.Request, error));

                // A response assigned before execution means the action is not run, so the
                // API-version header is added right below instead of in OnActionExecuted.
                context.Response = new HttpResponseMessage()
                {
                    Content = new ObjectContent<ValidatieFout>(error, new JsonMediaTypeFormatter(), "application/problem+json"),
                    StatusCode = HttpStatusCode.BadRequest
                };

                context.Response.Headers.Add("API-version", RequestedVersionProvider.GetFormatedRequestedApiVersion(context.Request, minorVersion));
            }
        }

        public override void OnActionExecuted(HttpActionExecutedContext actionExecutedContext)
        {
            // When the action threw, headers are added only on the success path, so failed
            // requests get none from this method.
            if ( actionExecutedContext.Exception == null )
            {
                // Adheren to https://www.geonovum.nl/uploads/standards/downloads/crs_in_een_http_ontwerpregel.pdf
                // Return Content-Crs header in response if containded in request
                System.Collections.Generic.IEnumerable<string> crsHeaders = null;
                // TryGetValues leaves crsHeaders null when the header is absent, which the next
                // check relies on.
                actionExecutedContext.Request.Headers.TryGetValues("Content-Crs", out crsHeaders);
                if (crsHeaders != null)
                {
                    // Every value of the request header is copied unchanged.
                    actionExecutedContext.Response.Headers.Add("Content-Crs", crsHeaders);
                }
                actionExecutedContext.Response.Headers.Add("API-version", RequestedVersionProvider.GetFormatedRequestedApiVersion(actionExecutedContext.Request, minorVersion));
            }
        }
    }
}
