using System.Diagnostics;

namespace Dorneno.Diagnostics.Trace
{
    /// <summary>
    /// What a listener gets for one trace call: the event's cache, source and type.
    /// </summary>
    public class TraceEventData
    {
        public TraceEventData(TraceEventCache cache, string source, TraceEventType? type, int id)
        {
            Cache = cache ?? new TraceEventCache();
            Source = source;
            Type = type;
            Id = id;
        }

        public TraceEventCache Cache { get; }

        public string Source { get; }

        public TraceEventType? Type { get; }

        public int Id { get; }
    }

    /// <summary>
    /// A trace listener that hands each event, with its formatted message, to TraceInternal.
    /// Plain Write/WriteLine calls arrive without an event type.
    /// </summary>
    public abstract class TraceListenerBase : TraceListener
    {
        protected abstract void TraceInternal(TraceEventData e, string message);

        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string message)
        {
            if (Filter != null && !Filter.ShouldTrace(eventCache, source, eventType, id, message, null, null, null))
                return;
            TraceInternal(new TraceEventData(eventCache, source, eventType, id), message);
        }

        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string format, params object[] args)
        {
            TraceEvent(eventCache, source, eventType, id, args == null || args.Length == 0 ? format : string.Format(format, args));
        }

        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id)
        {
            TraceEvent(eventCache, source, eventType, id, string.Empty);
        }

        public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, object data)
        {
            TraceEvent(eventCache, source, eventType, id, data?.ToString());
        }

        public override void Write(string message)
        {
            TraceInternal(new TraceEventData(new TraceEventCache(), null, null, 0), message);
        }

        public override void WriteLine(string message)
        {
            Write(message);
        }
    }
}
