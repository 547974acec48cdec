namespace Dorneno.Diagnostics
{
    /// <summary>
    /// Severity of a log entry, lowest first.
    /// </summary>
    public enum LogLevel
    {
        Trace,
        Debug,
        Info,
        Warn,
        Error,
        Fatal,
        Off,

        // The names the Microsoft.Extensions.Logging and log4net extensions (013, 249) use.
        Verbose = Trace,
        Information = Info,
        Warning = Warn,
        Critical = Fatal
    }
}
