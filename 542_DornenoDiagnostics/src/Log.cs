using System;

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
    }

    public interface ILogFactory
    {
        ILog Create(string name);

        void Flush();
    }

    public static class LogFactoryExtensions
    {
        public static ILog Create<T>(this ILogFactory factory) => factory.Create(typeof(T).FullName);
    }
}
