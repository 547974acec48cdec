using System;
using System.Threading.Tasks;

namespace Dorneno.Diagnostics
{
    /// <summary>
    /// The log of type T: hands every call on to the factory's log named after T.
    /// </summary>
    public class Log<T> : ILog<T>
    {
        private readonly ILog inner;

        public Log(ILogFactory logFactory)
        {
            if (logFactory == null)
                throw new ArgumentNullException(nameof(logFactory));

            inner = logFactory.Create<T>();
        }

        public string Name => inner.Name;

        public bool IsEnabled(LogLevel level) => inner.IsEnabled(level);

        public void Write(LogLevel level, string message) => inner.Write(level, message);

        public void Write(LogLevel level, string message, Exception exception) => inner.Write(level, message, exception);

        public void Write(LogLevel level, string message, object data) => inner.Write(level, message, data);

        public void Write(LogLevel level, string message, object data, LoggerContext context) => inner.Write(level, message, data, context);
    }

    public interface ILogFactory
    {
        ILog Create(string name);

        void Flush();

        /// <summary>Flushes and closes the listeners once what was written has gone out.</summary>
        Task ShutdownAsync();
    }

    public static class LogFactoryExtensions
    {
        public static ILog Create<T>(this ILogFactory factory) => factory.Create(typeof(T).FullName);
    }
}
