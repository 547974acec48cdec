/*
 * Translates each Microsoft.Extensions.Logging call into a call on one Dorneno log. Levels are
 * mapped through Translate. Log chooses one of three Write overloads based on whether an exception
 * or structured data is present. Scopes are accepted but not tracked, so BeginScope has no effect
 * on output.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Dorneno.Diagnostics;
using Microsoft.Extensions.Logging;

namespace Dorneno.Diagnostics.AspNetCore.MicrosoftExtensionsLogging
{
    using LogLevel = Microsoft.Extensions.Logging.LogLevel;

    /// <summary>
    /// Adapts a category log from the Dorneno library to the Microsoft.Extensions.Logging ILogger
    /// contract.
    /// </summary>
    public class DornenoDiagnosticsLogger : ILogger
    {
        private readonly Dorneno.Diagnostics.ILog _log;

        public DornenoDiagnosticsLogger(Dorneno.Diagnostics.ILog log)
        {
            if (log == null)
                throw new ArgumentNullException(nameof(log));

            _log = log;
        }

        /// <summary>
        /// A new no-op object is returned each time, so a using block around it is harmless but
        /// attaches nothing to messages.
        /// </summary>
        public IDisposable BeginScope<TState>(TState state)
        {
            return new Disposable();
        }

        public bool IsEnabled(LogLevel logLevel)
        {
            return _log.IsEnabled(Translate(logLevel));
        }

        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
        {
            Diagnostics.LogLevel translatedLogLevel = Translate(logLevel);
            // The formatter runs on every call, even when the level is disabled, because IsEnabled
            // is not checked here.
            string message = formatter(state, exception);
            var data = GetDataFromState(state);

            // An exception takes precedence: when one is present, any structured data from the
            // state is not written.
            if (exception != null)
                _log.Write(translatedLogLevel, message, exception);
            else if (data != null)
                _log.Write(translatedLogLevel, message, data);
            else
                _log.Write(translatedLogLevel, message);
        }

        /// <summary>
        /// A list of key/value pairs with zero or one entries yields null, so the plain Write is
        /// used. With three pairs it is wrapped in FormattedLogValues. Any other state, including
        /// null, is returned unchanged.
        /// </summary>
        private static object GetDataFromState(object state)
        {
            var params_ = state as IReadOnlyList<KeyValuePair<string, object>>;
            if (params_ != null)
            {
                if (params_.Count <= 1)
                    return null;

                return new FormattedLogValues(params_);
            }

            return state;
        }

        /// <summary>
        /// Trace and Debug both become Verbose, so the two cannot be told apart downstream. A value
        /// outside the enum throws InvalidEnumArgumentException.
        /// </summary>
        private static Diagnostics.LogLevel Translate(LogLevel logLevel)
        {
            switch (logLevel)
            {
                case LogLevel.Trace:
                case LogLevel.Debug:
                    return Diagnostics.LogLevel.Verbose;

                case LogLevel.Information:
                    return Diagnostics.LogLevel.Info;

                case LogLevel.Warning:
                    return Diagnostics.LogLevel.Warning;

                case LogLevel.Error:
                    return Diagnostics.LogLevel.Error;

                case LogLevel.Critical:
                    return Diagnostics.LogLevel.Critical;

                case LogLevel.None:
                    return Diagnostics.LogLevel.Off;

                default:
                    throw new InvalidEnumArgumentException(nameof(logLevel), (int)logLevel, typeof(LogLevel));
            }
        }
    }
}
