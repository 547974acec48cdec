/*
 * Global Web API exception filter that logs each unhandled action exception under a logger named
 * for the controller type. It falls back to Trace if logging itself fails and leaves the error
 * response to the default handling.
 */
using System;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;
using log4net;
using System.Diagnostics;

namespace Dorneno.Integration.Admin.Web.Filters
{
    public class UnhandledExceptionFilterAttribute : ExceptionFilterAttribute
    {
        public override void OnException(HttpActionExecutedContext context)
        {
            try
            {
                ILog logger = LogManager.GetLogger(context.ActionContext.ControllerContext.ControllerDescriptor.ControllerType);
                logger.Error(context.Exception);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            base.OnException(context);
        }
    }
}
