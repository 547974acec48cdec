/*
 * Holds named layout properties and turns a logging event into a dynamic object with one formatted
 * value per name. AddProperty appends to the list. GetData returns null when the list is empty,
 * and otherwise fills the object through its dictionary view.
 */
using log4net.Layout;
using System.Collections.Generic;
using log4net.Core;
using System.Linq;
using System;
using System.Dynamic;

namespace Dorneno.Diagnostics.Trace.Logstash.Extension
{
    public class LogstashAppenderData
    {
        private List<LogstashAppenderDataProperty> properties { get; set; } = new List<LogstashAppenderDataProperty>();

        public void AddProperty(LogstashAppenderDataProperty property)
        {
            properties.Add(property);
        }

        public ExpandoObject GetData(LoggingEvent loggingEvent)
        {
            if (properties == null || !properties.Any())
            {
                return null;
            }
            dynamic expandoObject = new ExpandoObject();
            var dictObject = (IDictionary<string, Object>)expandoObject;

            foreach (var property in properties)
            {
                // The indexer overwrites, so a repeated Name keeps only the last property's value.
                dictObject[property.Name] = property.GetFormatedValue(loggingEvent);
            }
            return expandoObject;
        }
    }
}
