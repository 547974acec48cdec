namespace Dorneno.Kcs.Core.Global
{
public enum LoggingLevel
    {
        Debug,
        Info,
        Off,
        NotDefinedSettings,
        Verbose,
        LogAll,
        Minimal,
        ErrorLog,
        None,
        /// <summary>
        /// The default branch that handles Error relies on this being 0.
        /// </summary>
        Error = 0, // Must be Zero as is defualt used in switch statement
        ERROR = Error,
        NORMAL = Error,
        Status = None + 1,
        OFF = Off,
        Informational = Info,
        LogAllErrors = Error,
        DEBUG = Debug
    }
}
