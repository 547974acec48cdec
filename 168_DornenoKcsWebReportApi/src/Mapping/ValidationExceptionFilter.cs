/*
 * Turns a FluentValidation ValidationException thrown by an action into a 400 response that lists
 * each failing property name and its message.
 */
using Dorneno.Kcs.Reports.Messages.ReportApi.Responses;
using FluentValidation;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Filters;

namespace Dorneno.Kcs.Web.ReportApi.Mapping
{
    public class ValidationExceptionFilter : ExceptionFilterAttribute
    {
        public override void OnException(HttpActionExecutedContext context)
        {
            // Any other exception is left unchanged, so normal Web API error handling applies to
            // it.
            if (context.Exception is ValidationException validationException)
            {
                var response = new ValidationFailureResponse
                {
                    Errors = validationException.Errors.Select(err => new ValidationResponse
                    {
                        PropertyName = err.PropertyName,
                        Message = err.ErrorMessage
                    }).ToList()
                };
                context.Response = context.Request.CreateResponse(HttpStatusCode.BadRequest, response);

            }

        }
    }
}
