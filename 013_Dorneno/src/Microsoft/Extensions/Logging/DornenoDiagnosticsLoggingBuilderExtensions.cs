/*
 * Registers Dorneno as a logging provider, either next to existing providers or as the only one.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Dorneno.Diagnostics.AspNetCore.MicrosoftExtensionsLogging;
using Microsoft.Extensions.DependencyInjection;

namespace Microsoft.Extensions.Logging
{
    public static class DornenoDiagnosticsLoggingBuilderExtensions
    {
        public static ILoggingBuilder AddDornenoDiagnostics(this ILoggingBuilder builder)
        {
            // TryAdd keeps any factory that was registered earlier.
            builder.Services.TryAddSingleton<DornenoDiagnosticsLoggerFactory>();
            // TryAddEnumerable prevents a second provider entry when this method is called more
            // than once.
            builder.Services.TryAddEnumerable(ServiceDescriptor.Singleton<ILoggerProvider, DornenoDiagnosticsLoggerProvider>());
            return builder;
        }

        public static ILoggingBuilder UseDornenoDiagnostics(this ILoggingBuilder builder)
        {
            // Removes every provider added before, so only Dorneno receives log output.
            builder.ClearProviders();
            // Runs after ClearProviders so the Dorneno provider is not removed with the others.
            builder.AddDornenoDiagnostics();
            return builder;
        }
    }
}
