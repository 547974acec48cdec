using System;
using System.Threading;

namespace Dorneno.Diagnostics
{
    /// <summary>
    /// Values that hold for the whole process: the component (source) that writes and the
    /// instance it runs for.
    /// </summary>
    public static class GlobalContext
    {
        public static string Source { get; set; }

        /// <summary>
        /// Defaults to the environment variable ALDEVIK_InstanceId.
        /// </summary>
        public static string InstanceId { get; set; } = Environment.GetEnvironmentVariable("ALDEVIK_InstanceId");
    }

    /// <summary>
    /// Values that flow with the current asynchronous call, such as the session of the message
    /// being handled.
    /// </summary>
    public static class AsyncLocalContext
    {
        public static AsyncLocal<string> SessionId { get; } = new AsyncLocal<string>();
    }
}
