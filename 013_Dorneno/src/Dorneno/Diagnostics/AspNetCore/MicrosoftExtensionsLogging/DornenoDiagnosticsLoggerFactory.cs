using System;
using Microsoft.Extensions.Logging;

namespace Dorneno.Diagnostics.AspNetCore.MicrosoftExtensionsLogging
{
    /// <summary>
    /// Builds loggers from the Dorneno log factory only; providers added through AddProvider are
    /// ignored.
    /// </summary>
    public sealed class DornenoDiagnosticsLoggerFactory : ILoggerFactory
    {
        private readonly ILogFactory _logFactory;

        public DornenoDiagnosticsLoggerFactory(ILogFactory logFactory)
        {
            _logFactory = logFactory;
        }

        public ILogger CreateLogger(string categoryName)
        {
            return new DornenoDiagnosticsLogger(_logFactory.Create(categoryName));
        }

        void ILoggerFactory.AddProvider(ILoggerProvider provider)
        {
        }

        /// <summary>
        /// Disposal does nothing, so the shared log factory's lifetime is handled elsewhere.
        /// </summary>
        void IDisposable.Dispose()
        {
        }
    }
}
