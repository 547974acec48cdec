using System;
using log4net;
using log4net.Config;

namespace Dorneno.Diagnostics.Trace.Logstash.Extension
{
    /// <summary>
    /// Sample command-line program for sending a string to Logstash using log4net.
    /// </summary>
    public static class Program
    {
        private static readonly log4net.ILog logger = LogManager.GetLogger(typeof(Program));

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        public static void Main(string[] args)
        {
            log4net.GlobalContext.Properties["Source"] = "TestIntegration";

            // Global properties are set before configuration so every event, including the first,
            // carries them; "N" gives 32 hex digits with no hyphens.
            log4net.GlobalContext.Properties["SessionId"] = Guid.NewGuid().ToString("N");

            XmlConfigurator.Configure();

            logger.Debug("This is test log");

            // Keeps the process alive so the event can be sent before exit.
            Console.ReadLine();
        }
    }
}
