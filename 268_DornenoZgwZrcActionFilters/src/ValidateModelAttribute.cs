/*
 * Rejects requests whose model binding failed and adds headers to successful responses. Before the
 * action runs, an invalid model state is traced and answered with a 400 problem+json ValidatieFout
 * built from that state; setting the response there stops the action from running. After the
 * action, if it threw nothing, any Content-Crs request header is copied onto the response and an
 * API-version header is added.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;
using Dorneno.Zgw.Base.Models;
using Dorneno.Zgw.Common;

namespace Dorneno.Zgw.Zrc.ActionFilters
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false)]
    public class ValidateModelAttribute : ActionFilterAttribute
    {
        /// <summary>
        /// Shared by every instance, and used for the API-version header on both the 400 response
        /// and successful responses.
        /// </summary>
        public static string minorVersion = "5.1";

        public override void OnActionExecuting(HttpActionContext context)
        {
            if (!context.ModelState.IsValid)
            {
                ValidatieFout content = new ValidatieFout(context.ModelState)
                {
                    Code = HttpStatusCode.BadRequest.ToString(),
                    Status = 400,
                    Title = "Bad request"
                };

                // Log exception
                System.Diagnostics.Trace.TraceError(ExceptionBuilder.GetExceptionMessageToLog(context.Request, content));

                context.Response = new HttpResponseMessage
                {
                    Content = new ObjectContent<ValidatieFout>(
                        content,
                        new JsonMediaTypeFormatter(),
                        "application/problem+json"),
                    StatusCode = HttpStatusCode.BadRequest
                };
                context.Response.Headers.Add("API-version", RequestedVersionProvider.GetFormatedRequestedApiVersion(context.Request, minorVersion));
            }
        }

        public override void OnActionExecuted(HttpActionExecutedContext actionExecutedContext)
        {
            // Skipped when the action threw, so no headers are added here in that case.
            if (actionExecutedContext.Exception == null)
            {
                // Copy the Content-Crs header to the response (if any)
                System.Collections.Generic.IEnumerable<string> contentCrsHeaderValues = null;
                // TryGetValues leaves the output null when the request has no Content-Crs header,
                // and the null check below relies on that.
                actionExecutedContext.Request.Headers.TryGetValues("Content-Crs", out contentCrsHeaderValues);
                if (contentCrsHeaderValues != null)
                    actionExecutedContext.Response.Headers.Add("Content-Crs", contentCrsHeaderValues);

                actionExecutedContext.Response.Headers.Add("API-version", RequestedVersionProvider.GetFormatedRequestedApiVersion(actionExecutedContext.Request, minorVersion));
            }
        }
    }
}
