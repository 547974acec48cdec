namespace Dorneno.Integrations.ExternalData.Install
{
    using Dorneno.Integration.Admin.Install;
    using log4net;

    /// <summary>
    /// Provides event mechanism to log the data.
    /// </summary>
    public static class CustomInstallLogger
    {
        /// <summary>
        /// Delegrate for event - OnLogEvent
        /// </summary>
        /// <param name="message"></param>
        /// <param name="logLevel"></param>
        public delegate void LogEventHandler(string message, LogLevel logLevel);

        /// <summary>
        /// Event to log the status details.
        /// </summary>
        public static event LogEventHandler OnLogEvent;

        /// <summary>
        /// Logs the message on DEBUG level.
        /// </summary>
        /// <param name="message">Log message.</param>
        public static void Debug(string message)
        {
            Log(message, LogLevel.Debug);
        }

        /// <summary>
        /// Logs the message on ERROR level.
        /// </summary>
        /// <param name="message">Log message.</param>
        public static void Error(string message)
        {
            Log(message, LogLevel.Error);
        }

        /// <summary>
        /// Logs the message on INFO level.
        /// </summary>
        /// <param name="message">Log message.</param>
        public static void Info(string message)
        {
            Log(message, LogLevel.Info);
        }

        /// <summary>
        /// Logs the message on WARN level.
        /// </summary>
        /// <param name="message">Log message.</param>
        public static void Warn(string message)
        {
            Log(message, LogLevel.Warn);
        }

        /// <summary>
        /// Logs the message on FATAL level.
        /// </summary>
        /// <param name="message">Log message.</param>
        public static void Fatal(string message)
        {
            Log(message, LogLevel.Fatal);
        }

        /// <summary>
        /// Logs the message.
        /// </summary>
        /// <param name="message">Log message.</param>
        /// <param name="logLevel">Log level.</param>
        public static void Log(string message, LogLevel logLevel)
        {
            // Raises the event only when someone is subscribed; with no subscriber the message is
            // silently dropped, so the log level has no effect here.
            OnLogEvent?.Invoke(message, logLevel);
        }
    }
}
