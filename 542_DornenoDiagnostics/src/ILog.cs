using System;

namespace Dorneno.Diagnostics
{
    /// <summary>
    /// A named log that writes entries to the log system of its factory.
    /// </summary>
    public interface ILog
    {
        string Name { get; }

        bool IsEnabled(LogLevel level);

        void Write(LogLevel level, string message);

        void Write(LogLevel level, string message, Exception exception);

        void Write(LogLevel level, string message, object data);

        void Write(LogLevel level, string message, object data, LoggerContext context);
    }

    /// <summary>
    /// The log of type T, as the dependency injection container hands it out.
    /// </summary>
    public interface ILog<T> : ILog
    {
    }

    public static class LogExtensions
    {
        public static void Debug(this ILog log, string message) => log.Write(LogLevel.Debug, message);

        public static void Info(this ILog log, string message) => log.Write(LogLevel.Info, message);

        public static void Warn(this ILog log, string message) => log.Write(LogLevel.Warn, message);

        public static void Warn(this ILog log, string message, Exception exception) => log.Write(LogLevel.Warn, message, exception);

        public static void Error(this ILog log, string message) => log.Write(LogLevel.Error, message);

        public static void Error(this ILog log, string message, Exception exception) => log.Write(LogLevel.Error, message, exception);

        public static void Critical(this ILog log, string message) => log.Write(LogLevel.Fatal, message);
    }
}
