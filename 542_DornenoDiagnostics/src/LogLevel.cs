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
        Off
    }
}
