using System;
using System.Diagnostics;

namespace Dorneno.Shared.Logging
{
    /// <summary>
    /// Hands out the library's tracers (one trace source per name) and tells them when the
    /// system.diagnostics configuration has changed.
    /// </summary>
    public static class Tracer
    {
        /// <summary>
        /// Raised after the configuration was read again; each tracer then rebuilds its source.
        /// </summary>
        public static event EventHandler ConfigurationChanged;

        /// <summary>
        /// The last error met while setting up tracing, if any.
        /// </summary>
        public static Exception Exception { get; set; }

        public static ITracer Create(string name)
        {
            return new TraceSourceTracer(name);
        }

        /// <summary>
        /// Writes a message about tracing itself to standard error, outside the trace sources.
        /// </summary>
        public static void Log(string format, params object[] args)
        {
            Console.Error.WriteLine(format, args);
        }

        public static void RaiseConfigurationChanged(object sender, EventArgs e)
        {
            System.Diagnostics.Trace.Refresh();
            ConfigurationChanged?.Invoke(sender, e);
        }
    }

    public class InvalidConfigurationException : Exception
    {
        public InvalidConfigurationException(string message, Exception innerException) : base(message, innerException) { }
    }
}
