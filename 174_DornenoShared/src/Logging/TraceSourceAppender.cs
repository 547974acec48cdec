using System.Diagnostics;
using log4net.Appender;
using log4net.Core;

namespace Dorneno.Shared.Logging
{
    public class TraceSourceAppender : AppenderSkeleton
    {
        private const string _defaultSource = "Dorneno";

        /// <summary>
        /// Static, so every instance of this appender writes to one shared source, and the last
        /// ActivateOptions call decides its name and listeners.
        /// </summary>
        private static TraceSource _trace = new TraceSource(_defaultSource);

        private const int _eventId = 4;

        #region Properties

        /// <summary>
        /// Gets or sets the name of the trace source.
        /// </summary>
        public string SourceName
        {
            get;
            set;
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Called by appender framework during construction to perform any appender configuration. 
        /// </summary>
        public override void ActivateOptions()
        {
            base.ActivateOptions();

            // Re-initialize trace source
            _trace = new TraceSource(SourceName ?? _defaultSource);

            // Remove default listener
            _trace.Listeners.Remove("Default");

            // Add listeners from Trace
            _trace.Listeners.AddRange(Trace.Listeners);
        }

        /// <summary>
        /// Called by appender framework whenever a log event is occurred.
        /// </summary>
        protected override void Append(LoggingEvent loggingEvent)
        {
            TraceEventType eventType = GetEventType(loggingEvent.Level);
            string message = loggingEvent.RenderedMessage;

            // Add possible exception
            if (loggingEvent.ExceptionObject != null)
            {
                // The exception's string form, usually including its stack trace, follows the
                // rendered message after a colon.
                message += string.Format(": {0}", loggingEvent.ExceptionObject);
            }

            // Every entry uses the same event id of 4, so entries can only be told apart by type
            // and message.
            _trace.TraceEvent(eventType, _eventId, message);
        }

        /// <summary>
        /// Returns corresponding trace event type for a given log4net logging level.
        /// </summary>
        /// <param name="level">log4net logging level.</param>
        /// <returns>Corresponding trace event type or Information.</returns>
        private static TraceEventType GetEventType(Level level)
        {
            // Checks run from the highest level down, so each level maps to the first threshold it
            // reaches; Level.Fatal and anything above it map to Critical.
            if (level >= Level.Fatal)
            {
                return TraceEventType.Critical;
            }
            if (level >= Level.Error)
            {
                return TraceEventType.Error;
            }
            if (level >= Level.Warn)
            {
                return TraceEventType.Warning;
            }
            if (level >= Level.Info)
            {
                return TraceEventType.Information;
            }
            if (level >= Level.Debug)
            {
                return TraceEventType.Verbose;
            }

            // Only levels below Debug reach this point; they are traced as Information, so each
            // such event yields two Information entries.
            _trace.TraceInformation("Unrecognized log level {0}", level);
            return TraceEventType.Information;
        }

        #endregion Methods
    }
}
