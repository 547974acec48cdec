/*
 * Declares the callback signatures for progress, install errors and log messages, and the levels a
 * log callback receives.
 */
namespace Dorneno.Integration.Admin.Install
{
    public delegate void ProgressHandler(ProgressEventArgs e);
    public delegate void InstallErrorHandler(object sender, InstallErrorEventArgs e);
    public delegate void LogEventHandler(string message, LogLevel logLevel);

    /// <summary>
    /// Defines log levels
    /// </summary>
    public enum LogLevel
    {
        Debug,
        Error,
        Info,
        Warn,
        Fatal,
        /// <summary>
        /// Warning shares Warn's value, so the two compare equal.
        /// </summary>
        Warning = Warn
    }
}
