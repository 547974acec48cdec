/*
 * Translates a nullable TraceEventType into the LogLevel that both listeners record, using a fixed
 * lookup of five event types.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Dorneno.Diagnostics;

namespace Dorneno.Integrations.TraceListeners
{
    internal static class LogLevelExtensions
    {
        private static readonly IDictionary<TraceEventType, LogLevel> eventTypeLevels = new Dictionary<TraceEventType, LogLevel>
        {
            [TraceEventType.Verbose] = LogLevel.Debug,
            [TraceEventType.Information] = LogLevel.Info,
            [TraceEventType.Warning] = LogLevel.Warn,
            [TraceEventType.Error] = LogLevel.Error,
            [TraceEventType.Critical] = LogLevel.Fatal
        };

        /// <summary>
        /// A null type, or any value outside the table such as Start, Stop or Transfer, falls back
        /// to LogLevel.Trace.
        /// </summary>
        public static LogLevel ToLogLevel(this TraceEventType? traceEventType) => traceEventType.HasValue && eventTypeLevels.TryGetValue(traceEventType.Value, out var level) ? level : LogLevel.Trace;

    }
}
