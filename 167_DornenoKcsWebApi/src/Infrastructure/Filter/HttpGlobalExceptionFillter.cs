/*
 * Turns any exception that escapes a Web API action into a JSON ErrorResponse. A DomainException
 * becomes a 400 carrying its key and description, and anything else becomes a 500 carrying the
 * exception message. The filter is registered globally when the application starts.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Web.Http.Filters;
using Dorneno.Kcs.Web.Api.Infrastructure.Exceptions;

namespace Dorneno.Kcs.Web.Api.Infrastructure.Filter
{
    public class HttpGlobalExceptionFillter : ExceptionFilterAttribute
    {
        public override void OnException(HttpActionExecutedContext actionExecutedContext)
        {
            // Matches the exact type only, so a subclass of DomainException falls through to the
            // 500 branch.
            if(actionExecutedContext.Exception.GetType() == typeof(Exceptions.DomainException))
            {
                var exception = actionExecutedContext.Exception as Exceptions.DomainException;
                var exceptionDictonary = new Dictionary<string, string> { { exception.Key, exception.Description } };
                var response = new ErrorResponse(exceptionDictonary)
                {
                    Status = HttpStatusCode.BadRequest.ToString(),
                    Message = "Invalid Request"
                };
                actionExecutedContext.Response = new HttpResponseMessage
                {
                    Content = new ObjectContent<ErrorResponse>(response, new JsonMediaTypeFormatter()),
                    StatusCode = HttpStatusCode.BadRequest
                };
                // Returning here keeps the generic branch below from overwriting the 400 response.
                return;
            }
            // For Generic Exception
            actionExecutedContext.Response = new InternalServerErrorObjectResult(new ErrorResponse(new ErrorDetail(actionExecutedContext.Exception.Message))
            {
                Status = HttpStatusCode.InternalServerError.ToString(),
                Message = "Internal server error",
                TransactionId = ""
            });
        }
    }
}
