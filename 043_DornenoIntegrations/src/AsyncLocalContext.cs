using System.Threading;

namespace Dorneno.Integrations.Logger
{
    /// <summary>
    /// Provides methods and value storage for providing async-local context for <see cref="LogEvent"/>.
    /// </summary>
    /// <seealso href="https://devblogs.microsoft.com/pfxteam/asynclocal/">AsyncLocal<T> explained</seealso>
    public sealed class AsyncLocalContext
    {
        /// <summary>
        /// Gets an async-local session identifier.
        /// </summary>
        public static readonly AsyncLocal<string> SessionId = new AsyncLocal<string>();
    }
}
