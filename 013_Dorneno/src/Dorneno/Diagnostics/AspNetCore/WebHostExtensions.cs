/*
 * Each method resolves the shutdown handler from the host's services, which runs the constructor
 * that registers the stopping callback, and then returns the same host for chaining.
 */
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Hosting;

namespace Dorneno.Diagnostics.AspNetCore
{
    public static class WebHostExtensions
    {
        public static IWebHost FlushLogsOnShutdown(this IWebHost host)
        {
            return FlushLogsOnShutdown<ApplicationShutdownHandler>(host);
        }

        public static IHost FlushLogsOnShutdown(this IHost host)
        {
            return FlushLogsOnShutdown<ApplicationShutdownHandler>(host);
        }

        public static IWebHost FlushLogsOnShutdown<T>(this IWebHost host)
            where T : ApplicationShutdownHandler
        {
            // The result is discarded; only resolving it matters. If T is not registered,
            // GetService returns null and no flush is armed.
            host.Services.GetService(typeof(T));
            return host;
        }

        public static IHost FlushLogsOnShutdown<T>(this IHost host)
            where T : ApplicationShutdownHandler
        {
            host.Services.GetService(typeof(T));
            return host;
        }
    }
}
