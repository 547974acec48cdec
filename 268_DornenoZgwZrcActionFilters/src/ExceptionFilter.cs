/*
 * Turns any exception thrown while a request is processed into a problem+json response carrying a
 * Fout body. The body starts as a 500 Internal server error with the exception message as detail,
 * and four exception types swap in their own status, title and code. The error is traced before
 * the response is built. The response then gets an API-version header computed from the request
 * and minorVersion.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Web.Http.Filters;
using Dorneno.Zgw.Base;
using Dorneno.Zgw.Base.Models;
using Dorneno.Zgw.Common;
using Dorneno.Zgw.Exceptions;

namespace Dorneno.Zgw.Zrc.ActionFilters
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
    public class ExceptionFilter : ExceptionFilterAttribute
    {
        /// <summary>
        /// Shared by every instance, and passed with the request to build the API-version header
        /// value.
        /// </summary>
        public static string minorVersion = "5.1";

        /// <summary>
        /// Exception filter on OnException that handles Exceptions thrown during processing of requests.
        /// Returns an instance of Fout supplemented with values from the exception thrown
        /// </summary>
        public override void OnException(HttpActionExecutedContext actionExecutedContext)
        {
            // Get the exception type.
            Type exType = actionExecutedContext.Exception.GetType();

            // Detail keeps the exception message in every outcome; only status, title and code are
            // overwritten below.
            Fout foutContent = new Fout
            {
                Status = (int)HttpStatusCode.InternalServerError,
                Code = HttpStatusCode.InternalServerError.ToString(),
                Title = "Internal server error",
                Detail = actionExecutedContext.Exception.Message,
                Type = "Zaak"
            };

            // The HTTP status of the response. Each branch below sets it together with Fout.Status
            // so the two match; for example, NotFoundException gives 404 in both.
            HttpStatusCode statusCode = HttpStatusCode.InternalServerError;

            // Judge model exception.
            if (exType == typeof(UnauthorizedAccessException))
            {
                // Types are compared exactly, so a class derived from one of these exceptions does
                // not match and falls through to the 500 default.
                foutContent.Title = "Unauthorized";
                foutContent.Status = 401;
                foutContent.Code = HttpStatusCode.Unauthorized.ToString();
                statusCode = HttpStatusCode.Unauthorized;
            }
            else if (exType == typeof(ForbiddenException))
            {
                foutContent.Title = "Forbidden";
                foutContent.Status = 403;
                foutContent.Code = HttpStatusCode.Forbidden.ToString();
                statusCode = HttpStatusCode.Forbidden;
            }
            else if (exType == typeof(NotFoundException))
            {
                foutContent.Title = "Not found";
                foutContent.Status = 404;
                foutContent.Code = HttpStatusCode.NotFound.ToString();
                statusCode = HttpStatusCode.NotFound;
            }
            else if (exType == typeof(BadRequestException))
            {
                foutContent.Title = "Bad request";
                foutContent.Status = 400;
                foutContent.Code = HttpStatusCode.BadRequest.ToString();
                statusCode = HttpStatusCode.BadRequest;

                // The exception is cast back to BadRequestException to reach its field errors, and
                // each one is copied by name, reason and code into the response body.
                foreach (FieldValidationError error in ((BadRequestException)actionExecutedContext.Exception).InvalidParams)
                {
                    foutContent.InvalidParams.Add(new FieldValidationError(error.Name, error.Reason, error.Code));
                }
            }

            // Log all exceptions
            System.Diagnostics.Trace.TraceError(ExceptionBuilder.GetExceptionMessageToLog(actionExecutedContext.Exception, foutContent));

            // Create a new HttpResponseMessage with the error content.
            actionExecutedContext.Response = new HttpResponseMessage
            {
                Content = new ObjectContent<Fout>(
                    foutContent,
                    new JsonMediaTypeFormatter(),
                    "application/problem+json"),
                StatusCode = statusCode
            };

            // Added after the response is replaced, because assigning a new HttpResponseMessage
            // drops any headers set on the earlier one.
            actionExecutedContext.Response.Headers.Add("API-version", RequestedVersionProvider.GetFormatedRequestedApiVersion(actionExecutedContext.Request, minorVersion));
            base.OnException(actionExecutedContext);
        }
    }
}
