/*
 * A log4net appender that passes each logging event to a Dorneno log factory configured to send to
 * Logstash. Initialize builds the factory and a logger named by Source, using URL and the optional
 * CustomerId. ActivateOptions runs Initialize, and Append runs it again later only if no logger
 * exists yet. Each event's level is mapped, its optional Data properties and its CustomerId and
 * SessionId context are read, and then it is written. OnClose shuts the factory down
 * synchronously.
 */
using Dorneno.Diagnostics;
using log4net.Appender;
using log4net.Core;
using log4net.Layout;
using System;
using System.Dynamic;

namespace Dorneno.Diagnostics.Trace.Logstash.Extension
{
    public class LogstashAppender : AppenderSkeleton
    {
        private ILogFactory logFactory;
        private ILog logger;

        public Guid? CustomerId { get; set; }

        public LogstashAppenderData Data { get; set; }

        /// <summary>
        /// Default used by Initialize when configuration sets no URL; it is read only when the
        /// factory is built.
        /// </summary>
        public string URL { get; set; } = "http://logstash.kube-logging.svc.cluster.local:9090";

        public string Source { get; set; } = "LogstashAppender";

        public LogstashAppender()
        {
            
        }

        public override void ActivateOptions()
        {
            base.ActivateOptions();
            Initialize();
        }

        protected override void Append(LoggingEvent loggingEvent)
        {
            // Covers the case where ActivateOptions was never called, so the first event builds
            // the factory.
            if (logger == null)
            {
                Initialize();
            }
            Log(logger, loggingEvent);
        }

        protected override void OnClose()
        {
            // Blocks until the async shutdown finishes; the null check skips this when Initialize
            // never ran.
            logFactory?.ShutdownAsync().GetAwaiter().GetResult();
            base.OnClose();
        }

        private void Initialize()
        {
            var builder = new LogFactoryBuilder().UseTraceSource()
                .AddLogstash(URL)
                .SetMinimumLogLevel(LogLevel.Information);

            if (CustomerId.HasValue)
            {
                builder.SetStaticCustomerId(CustomerId.Value, false);
            }
            logFactory = builder.Build();
            logger = logFactory.Create(new SourceName(Source));
        }
        
        private void Log(ILog logger, LoggingEvent loggingEvent)
        {
            if (loggingEvent == null)
            {
                return;
            }
            var level = ConverToDiagnosticLogLevel(loggingEvent.Level);
            // Stays null when no Data is configured or it holds no properties.
            ExpandoObject data = Data?.GetData(loggingEvent);
            LoggerContext context = GetLoggerContext(loggingEvent);
            logger.Write(level, loggingEvent.GetLoggingEventData().Message, data, context);
        }

        private LoggerContext GetLoggerContext(LoggingEvent loggingEvent)
        {
            var context = new LoggerContext();

            PatternLayout layout = new PatternLayout("%property{CustomerId}");
            string customerIdString = layout.Format(loggingEvent);
            // A missing or non-GUID CustomerId property leaves the context's CustomerId unset.
            if (Guid.TryParse(customerIdString, out Guid customerId))
            {
                context.CustomerId = customerId;
            }

            layout = new PatternLayout("%property{SessionId}");
            // Always assigned whatever the pattern renders, even when the event has no SessionId
            // property.
            context.SessionId = layout.Format(loggingEvent);

            return context;
        }

        /// <summary>
        /// Off is checked first because its numeric value is above Severe. In log4net, Fatal
        /// (110000) is below Severe (120000), so it maps to Error. Warn (60000) reaches Notice and
        /// maps to Information, and Info maps to Verbose.
        /// </summary>
        private LogLevel ConverToDiagnosticLogLevel(log4net.Core.Level level)
        {
            LogLevel logLevel;
            if (level == log4net.Core.Level.Off)
            {
                logLevel = LogLevel.Off;
            }
            else if (level.Value >= log4net.Core.Level.Severe.Value)
            {
                logLevel = LogLevel.Critical;
            }
            else if (level.Value >= log4net.Core.Level.Error.Value)
            {
                logLevel = LogLevel.Error;
            }
            else if (level.Value >= log4net.Core.Level.Notice.Value)
            {
                logLevel = LogLevel.Information;
            }
            else if (level.Value >= log4net.Core.Level.Info.Value)
            {
                logLevel = LogLevel.Verbose;
            }
            else
            {
                logLevel = LogLevel.Debug;
            }
            return logLevel;
        }
    }
}
