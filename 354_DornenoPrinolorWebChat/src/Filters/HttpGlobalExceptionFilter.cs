/*
 * Turns exceptions from MVC actions into JSON error responses. OnException logs the exception,
 * then maps a DomainException to 400 with its key and description, and anything else to 500 with a
 * generic detail. Marking the exception handled stops it from reaching the exception-handling
 * middleware configured in Startup. InternalServerErrorObjectResult is the ObjectResult used for
 * the 500 case.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Dorneno.Prinolor.Web.Chat.Exceptions;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace Dorneno.Prinolor.Web.Chat.Filters
{
    [ExcludeFromCodeCoverage]
    public class HttpGlobalExceptionFilter : IExceptionFilter
    {
        private readonly ILogger<HttpGlobalExceptionFilter> _logger;
        private readonly IWebHostEnvironment _env;

        public HttpGlobalExceptionFilter(IWebHostEnvironment env, ILogger<HttpGlobalExceptionFilter> logger)
        {
            _env = env;
            _logger = logger;
        }

        public void OnException(ExceptionContext context)
        {
            // The event id is the exception's HResult, so log entries can be grouped by it.
            _logger.LogError(new EventId(context.Exception.HResult),
                context.Exception,
                context.Exception.Message);
            // The check is on the exact type, so a class derived from DomainException takes the
            // 500 branch.
            if (context.Exception.GetType() == typeof(DomainException))
            {
                var exception = (DomainException)context.Exception as DomainException;
                var errors = new Dictionary<string, string> { { exception.Key, exception.Description } };
                var errorResponse = new ErrorResponse(errors)
                {
                    Status = 400.ToString(),
                    Message = "Invalid Request"
                };
                context.Result = new BadRequestObjectResult(errorResponse);
                context.HttpContext.Response.StatusCode = 400;
            }
            else
            {
                var errorResponse = new ErrorResponse(
                    new ErrorDetail(_env.IsDevelopment() ? context.Exception.ToString() : null))
                {
                    Status = 500.ToString(),
                    Message = "Internal server error",
                    TransactionId = ""
                };
                context.Result = new InternalServerErrorObjectResult(errorResponse);


                context.HttpContext.Response.StatusCode = 500;
            }

            // Without this flag MVC would rethrow, and the request would reach UseExceptionHandler
            // or the developer exception page.
            context.ExceptionHandled = true;
        }
    }

    [ExcludeFromCodeCoverage]
    public class InternalServerErrorObjectResult : ObjectResult
    {
        public InternalServerErrorObjectResult(object error) : base(error)
        {
            StatusCode = 500;
        }
    }
}
