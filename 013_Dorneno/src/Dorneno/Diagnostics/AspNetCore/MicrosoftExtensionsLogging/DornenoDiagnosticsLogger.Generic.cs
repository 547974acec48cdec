/*
 * Fills the generic logger contract by creating a log for T and passing it to the base adapter.
 */
using Microsoft.Extensions.Logging;

namespace Dorneno.Diagnostics.AspNetCore.MicrosoftExtensionsLogging
{
    public class DornenoDiagnosticsLogger<T> : DornenoDiagnosticsLogger, ILogger<T>
    {
        public DornenoDiagnosticsLogger(ILogFactory logFactory)
            : base(logFactory.Create<T>())
        {
        }
    }
}
