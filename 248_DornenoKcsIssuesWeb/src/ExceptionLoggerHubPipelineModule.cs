/*
 * Logs exceptions that escape SignalR hub method calls by overriding the pipeline's incoming-error
 * hook, writing each error through one static log4net logger.
 */
using log4net;
using Microsoft.AspNet.SignalR;
using Microsoft.AspNet.SignalR.Hubs;

namespace Dorneno.Kcs.Issues.Web
{
    public class ExceptionLoggerHubPipelineModule : HubPipelineModule
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(ExceptionLoggerHubPipelineModule));

        protected override void OnIncomingError(ExceptionContext exceptionContext, IHubIncomingInvokerContext invokerContext)
        {
            _logger.ErrorFormat("Unhandled exception occured in hub. Details {0}", exceptionContext.Error);
        }
    }
}
