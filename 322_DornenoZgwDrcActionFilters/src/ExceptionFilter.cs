using System;
using System.Diagnostics;
using System.Net;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Web.Http.Filters;
using Dorneno.Zgw.Base.Models;
using Dorneno.Zgw.Common;
using Dorneno.Zgw.Exceptions;

namespace Dorneno.Zgw.Drc.ActionFilters
{
    /// <summary>
    /// Filter for converting exceptions thrown by actions into problem+json error responses with a matching status code.
    /// It also sets the Api-Version response header to a formatted version of the requested api version: major.minor
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
    public class ExceptionFilter : ExceptionFilterAttribute
    {
        /// <summary>
        /// Passed to the version formatter to build the major.minor value of the API-version
        /// header.
        /// </summary>
        public static string minorVersion = "5.1";

        /// <summary>
        /// Occurs when an action method throws an exception.
        /// </summary>
        /// <param name="actionExecutedContext">Information  for use when an action is executed.</param>
        public override void OnException(HttpActionExecutedContext actionExecutedContext)
        {
            // Matching is on the exact runtime type, so a subclass of any exception listed below
            // falls through to the 500 default.
            Type exceptionType = actionExecutedContext.Exception.GetType();
            // Defaults describe a 500 response; each branch below overwrites Title, Status and
            // Code together so the body and the HTTP status stay in agreement.
            Fout error = new Fout()
            {
                Status = 500,
                Code = HttpStatusCode.InternalServerError.ToString(),
                Title = "Internal server error",
                Detail = actionExecutedContext.Exception.Message,
                Type = "Documenten"
            };

            // Kept separate from error.Status because the response status is set from this value,
            // not from the body.
            HttpStatusCode httpStatusCode = HttpStatusCode.InternalServerError;

            if (exceptionType == typeof(UnauthorizedAccessException))
            {
                error.Title = "Unauthorized";
                error.Status = 401;
                error.Code = HttpStatusCode.Unauthorized.ToString();
                httpStatusCode = HttpStatusCode.Unauthorized;
            }
            else if (exceptionType == typeof(ForbiddenException))
            {
                error.Title = "Forbidden";
                error.Status = 403;
                error.Code = HttpStatusCode.Forbidden.ToString();
                httpStatusCode = HttpStatusCode.Forbidden;
            }
            else if (exceptionType == typeof(NotFoundException))
            {
                error.Title = "Not found";
                error.Status = 404;
                error.Code = HttpStatusCode.NotFound.ToString();
                httpStatusCode = HttpStatusCode.NotFound;
            }
            else if (exceptionType == typeof(BadRequestException))
            {
                error.Title = "Bad request";
                error.Status = 400;
                error.Code = HttpStatusCode.BadRequest.ToString();
                httpStatusCode = HttpStatusCode.BadRequest;

                // Entries are copied into the response body one by one, so the problem body
                // carries every invalid field from the exception.
                foreach (FieldValidationError item in ((BadRequestException)actionExecutedContext.Exception).InvalidParams)
                {
                    error.InvalidParams.Add(new FieldValidationError(item.Name, item.Reason, item.Code));
                }
            }
            else if ( exceptionType == typeof(System.NotImplementedException) )
            {
                error.Title = "Not implemented";
                error.Status = 501;
                error.Code = HttpStatusCode.NotImplemented.ToString();
                httpStatusCode = HttpStatusCode.NotImplemented;
            }

            // we would like to log all exceptions, but the assumption is that the middleware picks unhandled exceptions up and logs them.
            Trace.TraceError(ExceptionBuilder.GetExceptionMessageToLog(actionExecutedContext.Exception, error));

            // Replacing Response stops the exception from propagating, so the client always
            // receives this problem+json body instead of the default error page.
            actionExecutedContext.Response = new HttpResponseMessage()
            {
                Content = new ObjectContent<Fout>(error, new JsonMediaTypeFormatter(), "application/problem+json"),
                StatusCode = httpStatusCode
            };

            // Error responses carry the version header too, because OnActionExecuted of the
            // validation filter only adds it when no exception occurred.
            actionExecutedContext.Response.Headers.Add("API-version", RequestedVersionProvider.GetFormatedRequestedApiVersion(actionExecutedContext.Request, minorVersion));

            base.OnException(actionExecutedContext);
        }
    }
}
