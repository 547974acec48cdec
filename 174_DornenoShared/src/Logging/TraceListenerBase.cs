using System;
using System.Diagnostics;

namespace Dorneno.Shared.Logging
{
    /// <summary>
    /// What a listener gets for one trace call: the event's cache, source, type and id.
    /// </summary>
    public class TraceEventData
    {
        public TraceEventData(TraceEventCache cache, string source, TraceEventType? type, int id)
        {
            Cache = cache ?? new TraceEventCache();
            Source = source;
            Type = type;
            ID = id;
        }

        public TraceEventCache Cache { get; }

        public string Source { get; }

        public TraceEventType? Type { get; }

        public int ID { get; }
    }

    /// <summary>
    /// A trace listener that hands each event that passes ShouldTrace to TraceInternal, with its
    /// formatted message or its data. Plain Write/WriteLine calls arrive without an event type.
    /// </summary>
    public abstract class TraceListenerBase : TraceListener
    {
        protected TraceListenerBase() { }

        protected TraceListenerBase(string name) : base(name) { }

        protected abstract void TraceInternal(TraceEventData e, string message);

        protected virtual void TraceInternal(TraceEventData e, object data)
        {
            TraceInternal(e, data == null ? string.Empty : data.ToString());
        }

        protected virtual bool ShouldTrace(TraceEventCache cache, string source, TraceEventType type, int id,
            string message, object[] args, object data1, object[] data)
        {
            return Filter == null || Filter.ShouldTrace(cache, source, type, id, message, args, data1, data);
        }

        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string message)
        {
            if (ShouldTrace(eventCache, source, eventType, id, message, null, null, null))
                TraceInternal(new TraceEventData(eventCache, source, eventType, id), message);
        }

        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string format, params object[] args)
        {
            if (ShouldTrace(eventCache, source, eventType, id, format, args, null, null))
                TraceInternal(new TraceEventData(eventCache, source, eventType, id),
                    args == null || args.Length == 0 ? format : string.Format(format, args));
        }

        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id)
        {
            TraceEvent(eventCache, source, eventType, id, string.Empty);
        }

        public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, object data)
        {
            if (ShouldTrace(eventCache, source, eventType, id, null, null, data, null))
                TraceInternal(new TraceEventData(eventCache, source, eventType, id), data);
        }

        public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, params object[] data)
        {
            if (ShouldTrace(eventCache, source, eventType, id, null, null, null, data))
                TraceInternal(new TraceEventData(eventCache, source, eventType, id),
                    data == null ? string.Empty : string.Join(", ", Array.ConvertAll(data, d => d?.ToString())));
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
