using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading.Tasks;

namespace Dorneno.Diagnostics.Trace
{
    public class LogFactoryBuilder
    {
        public TraceSourceLogFactoryBuilder UseTraceSource() => new TraceSourceLogFactoryBuilder();
    }

    /// <summary>
    /// Builds a factory whose logs write to System.Diagnostics trace sources, one per log name,
    /// with the listeners added here (and the ones configured for that source in the
    /// application's config file).
    /// </summary>
    public class TraceSourceLogFactoryBuilder : LogFactoryBuilder
    {
        private readonly List<TraceListener> listeners = new List<TraceListener>();
        private LogLevel minimumLevel = LogLevel.Trace;

        public TraceSourceLogFactoryBuilder SetMinimumLogLevel(LogLevel level)
        {
            minimumLevel = level;
            return this;
        }

        public TraceSourceLogFactoryBuilder AddTraceListener(TraceListener listener)
        {
            listeners.Add(listener ?? throw new ArgumentNullException(nameof(listener)));
            return this;
        }

        public TraceSourceLogFactoryBuilder SetStaticCustomerId(Guid customerId, bool overrideContext)
        {
            StaticCustomerId = customerId;
            OverrideContextCustomerId = overrideContext;
            return this;
        }

        /// <summary>The customer id every entry of the factory's logs carries, if set.</summary>
        public Guid? StaticCustomerId { get; private set; }

        /// <summary>True: the static customer id replaces the one of an entry's context.</summary>
        public bool OverrideContextCustomerId { get; private set; }

        public ILogFactory Build() => new TraceSourceLogFactory(listeners.ToArray(), minimumLevel, StaticCustomerId, OverrideContextCustomerId);
    }

    public class TraceSourceLogFactory : ILogFactory
    {
        private readonly TraceListener[] listeners;
        private readonly LogLevel minimumLevel;
        private readonly Guid? staticCustomerId;
        private readonly bool overrideContextCustomerId;
        private readonly ConcurrentDictionary<string, TraceSourceLog> logs = new ConcurrentDictionary<string, TraceSourceLog>();

        public TraceSourceLogFactory(TraceListener[] listeners, LogLevel minimumLevel)
            : this(listeners, minimumLevel, null, false)
        {
        }

        public TraceSourceLogFactory(TraceListener[] listeners, LogLevel minimumLevel, Guid? staticCustomerId, bool overrideContextCustomerId)
        {
            this.listeners = listeners;
            this.minimumLevel = minimumLevel;
            this.staticCustomerId = staticCustomerId;
            this.overrideContextCustomerId = overrideContextCustomerId;
        }

        public ILog Create(string name)
        {
            return logs.GetOrAdd(name, n =>
            {
                var source = new TraceSource(n, ToSourceLevels(minimumLevel));
                source.Listeners.AddRange(listeners);
                return new TraceSourceLog(source, minimumLevel, staticCustomerId, overrideContextCustomerId);
            });
        }

        public Task ShutdownAsync()
        {
            return Task.Run(() =>
            {
                Flush();
                foreach (var listener in listeners)
                    listener.Close();
            });
        }

        public void Flush()
        {
            foreach (var log in logs.Values)
            {
                log.Source.Flush();
            }
        }

        internal static SourceLevels ToSourceLevels(LogLevel level)
        {
            switch (level)
            {
                case LogLevel.Trace: return SourceLevels.All;
                case LogLevel.Debug: return SourceLevels.Verbose;
                case LogLevel.Info: return SourceLevels.Information;
                case LogLevel.Warn: return SourceLevels.Warning;
                case LogLevel.Error: return SourceLevels.Error;
                case LogLevel.Fatal: return SourceLevels.Critical;
                default: return SourceLevels.Off;
            }
        }

        internal static TraceEventType ToEventType(LogLevel level)
        {
            switch (level)
            {
                case LogLevel.Fatal: return TraceEventType.Critical;
                case LogLevel.Error: return TraceEventType.Error;
                case LogLevel.Warn: return TraceEventType.Warning;
                case LogLevel.Info: return TraceEventType.Information;
                default: return TraceEventType.Verbose;
            }
        }
    }

    public class TraceSourceLog : ILog
    {
        private readonly LogLevel minimumLevel;
        private readonly Guid? staticCustomerId;
        private readonly bool overrideContextCustomerId;

        public TraceSourceLog(TraceSource source, LogLevel minimumLevel)
            : this(source, minimumLevel, null, false)
        {
        }

        public TraceSourceLog(TraceSource source, LogLevel minimumLevel, Guid? staticCustomerId, bool overrideContextCustomerId)
        {
            Source = source;
            this.minimumLevel = minimumLevel;
            this.staticCustomerId = staticCustomerId;
            this.overrideContextCustomerId = overrideContextCustomerId;
        }

        public TraceSource Source { get; }

        public string Name => Source.Name;

        public bool IsEnabled(LogLevel level) => level != LogLevel.Off && level >= minimumLevel;

        public void Write(LogLevel level, string message)
        {
            if (IsEnabled(level))
                Source.TraceEvent(TraceSourceLogFactory.ToEventType(level), 0, message);
        }

        public void Write(LogLevel level, string message, Exception exception)
        {
            if (IsEnabled(level))
                Source.TraceEvent(TraceSourceLogFactory.ToEventType(level), 0, exception == null ? message : message + Environment.NewLine + exception);
        }

        public void Write(LogLevel level, string message, object data)
        {
            if (IsEnabled(level))
                Source.TraceEvent(TraceSourceLogFactory.ToEventType(level), 0, data == null ? message : message + " " + data);
        }

        /// <summary>
        /// Hands the entry to the listeners as a LogEntry (its text is message and data, as for
        /// the other Write calls), so a listener that knows it reads data and context apart.
        /// </summary>
        public void Write(LogLevel level, string message, object data, LoggerContext context)
        {
            if (!IsEnabled(level))
                return;
            context = context ?? new LoggerContext();
            if (staticCustomerId.HasValue && (overrideContextCustomerId || !context.CustomerId.HasValue))
                context.CustomerId = staticCustomerId;
            Source.TraceData(TraceSourceLogFactory.ToEventType(level), 0, new LogEntry(Name, level, message, data, context));
        }
    }
}
