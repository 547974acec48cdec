using System;
using Dorneno.Diagnostics;
using Dorneno.Diagnostics.AspNetCore;
using Dorneno.Diagnostics.Trace;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Hosting;

namespace Microsoft.Extensions.DependencyInjection
{
    public static class DornenoDiagnosticsServiceCollectionExtensions
    {
        /// <summary>Adds the Dorneno diagnostics logging service to the dependency injection container using the TraceSource log system.</summary>
        /// <param name="services">The <see cref="IServiceCollection"/></param>
        /// <returns>The <see cref="IServiceCollection"/> with the registered services</returns>
        public static IServiceCollection AddTraceSourceLogging(this IServiceCollection services)
        {
            if (services == null)
                throw new ArgumentNullException(nameof(services));
            
            return AddTraceSourceLogging(services, _ => { });
        }

        /// <summary>Adds the Dorneno diagnostics logging service to the dependency injection container using the TraceSource log system.</summary>
        /// <param name="services">The <see cref="IServiceCollection"/></param>
        /// <param name="configure">Configures the log factory.</param>
        /// <returns>The <see cref="IServiceCollection"/> with the registered services</returns>
        public static IServiceCollection AddTraceSourceLogging(this IServiceCollection services, Action<TraceSourceLogFactoryBuilder> configure)
        {
            // The configure delegate has no null check and is invoked directly.
            if (services == null)
                throw new ArgumentNullException(nameof(services));
            
            // The trace-source builder is configured and built at once, so one factory is created
            // per call.
            var builder = new LogFactoryBuilder()
                .UseTraceSource();

            configure(builder);
            var logFactory = builder.Build();

            // Registered as a singleton instance, so the container returns this factory and shares
            // it with the logger factory and shutdown handler.
            services.AddSingleton(logFactory);
            // The open generic lets any ILog of T be resolved as a transient Log of T.
            services.AddTransient(typeof(ILog<>), typeof(Log<>));
            // Only registered here; FlushLogsOnShutdown must still be called on the host to
            // resolve it and hook shutdown.
            services.AddSingleton<ApplicationShutdownHandler>();

            return services;
        }
    }
}
