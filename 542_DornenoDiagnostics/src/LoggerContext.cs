using System;

namespace Dorneno.Diagnostics
{
    /// <summary>
    /// Who an entry was written for: the customer and the session.
    /// </summary>
    public class LoggerContext
    {
        public Guid? CustomerId { get; set; }

        public string SessionId { get; set; }
    }

    /// <summary>
    /// The name of a log source, as a log factory creates a log by it.
    /// </summary>
    public class SourceName
    {
        public SourceName(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public static implicit operator string(SourceName sourceName) => sourceName?.Name;

        public override string ToString() => Name;
    }

    /// <summary>
    /// One entry with its data and context, as a log hands it to its trace listeners.
    /// </summary>
    public class LogEntry
    {
        public LogEntry(string source, LogLevel level, string message, object data, LoggerContext context)
        {
            Source = source;
            Level = level;
            Message = message;
            Data = data;
            Context = context;
            Timestamp = DateTimeOffset.Now;
        }

        public string Source { get; }

        public LogLevel Level { get; }

        public string Message { get; }

        public object Data { get; }

        public LoggerContext Context { get; }

        public DateTimeOffset Timestamp { get; }

        public override string ToString() => Data == null ? Message : Message + " " + Data;
    }
}
