/*
 * Tags log events with the calling component's name as a global Source property, then loads
 * log4net settings from the application's XML configuration.
 */
namespace Dorneno.Integrations.Admin.Utility
{
    using Dorneno.Diagnostics.Trace.Logstash.Extension;
    using log4net;
    using log4net.Config;
    using log4net.Util;
    using System;

    public static class Log4netHelper
    {
        public static void Initialize(String componentName)
        {
            // Empty or whitespace names are rejected too, still as ArgumentNullException.
            if (String.IsNullOrWhiteSpace(componentName))
                throw new ArgumentNullException("componentName");

            GlobalContext.Properties["Source"] = componentName;
            XmlConfigurator.Configure();
        }

        private static void ToForceLoadLog4netExtensions()
        {
            // References LogstashAppenderData, linking this assembly to the Logstash extension.
            new LogstashAppenderData();
        }
    }
}
