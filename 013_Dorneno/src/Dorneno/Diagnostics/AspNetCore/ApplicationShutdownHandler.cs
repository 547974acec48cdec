/*
 * Resolving this class arms it: the constructor subscribes to the host's stopping event, and the
 * callback writes one message and then blocks until the log factory's asynchronous shutdown
 * finishes.
 */
using Microsoft.Extensions.Hosting;

namespace Dorneno.Diagnostics.AspNetCore
{
    public class ApplicationShutdownHandler
    {
        public ApplicationShutdownHandler(ILogFactory logFactory, IHostApplicationLifetime applicationLifetime)
        {
            LogFactory = logFactory;
            applicationLifetime.ApplicationStopping.Register(OnShutdown);
        }

        protected ILogFactory LogFactory { get; }

        protected virtual void OnShutdown()
        {
            LogFactory.Create<ApplicationShutdownHandler>().Info("Application host is shutting down.");
            // The call blocks so queued output is flushed before the host stops.
            LogFactory.ShutdownAsync().GetAwaiter().GetResult();
        }
    }
}
