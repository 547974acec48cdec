using System;
using Microsoft.Extensions.Logging;

namespace Dorneno.Diagnostics.AspNetCore.MicrosoftExtensionsLogging
{
    /// <summary>
    /// Exposes the shared factory as a provider so the standard logging pipeline routes categories
    /// into Dorneno.
    /// </summary>
    public sealed class DornenoDiagnosticsLoggerProvider : ILoggerProvider
    {
        private readonly DornenoDiagnosticsLoggerFactory _loggerFactory;

        public DornenoDiagnosticsLoggerProvider(DornenoDiagnosticsLoggerFactory loggerFactory)
        {
            if (loggerFactory == null)
                throw new ArgumentNullException(nameof(loggerFactory));

            _loggerFactory = loggerFactory;
        }

        public ILogger CreateLogger(string categoryName)
        {
            return _loggerFactory.CreateLogger(categoryName);
        }

        /// <summary>
        /// Nothing to release; the factory is a singleton owned by the container.
        /// </summary>
        void IDisposable.Dispose()
        {
        }
    }
}
