/*
 * Pairs a field name with a log4net raw layout and renders that layout against an event.
 */
using log4net.Core;
using log4net.Layout;

namespace Dorneno.Diagnostics.Trace.Logstash.Extension
{
    public class LogstashAppenderDataProperty
    {
        public string Name { get; set; }

        public IRawLayout Layout { get; set; }


        public object GetFormatedValue(LoggingEvent loggingEvent)
        {
            return Layout.Format(loggingEvent);
        }
    }
}
