/*
 * Starts the ConnectHandler NServiceBus endpoint: Init sets up log4net logging, runs the
 * configuration bootstrap and only then builds the endpoint configuration. A failed bootstrap is
 * recorded in the Windows event log and stops start-up with an exception.
 */
using Dorneno.Integrations.Base.Messages;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.Log4Net;
using Dorneno.Integrations.NServiceBusHost;
using log4net;
using NServiceBus;

namespace Dorneno.Integrations.ConnectHandler
{
    /// <summary>
    /// Configure NServiceBus
    /// </summary>
    public class CustomEndpointConfig : EndpointConfig
    {
        /// <summary>
        /// Log
        /// </summary>
        private readonly ILog logger = LogManager.GetLogger(typeof(CustomEndpointConfig));

        /// <summary>
        /// Initialisation method
        /// </summary>
        public override void Init()
        {
            try
            {
                Log4netManager.Initialize("ConnectHandler");
                // BootStraper.Start reports failure by returning false, not by throwing. So the
                // failure is turned into an exception here, after the event-log entry is written.
                if (!BootStraper.Start("CH"))
                {
                    var errorMessage = "Failed to Initialize Configurations.";
                    var eventSource = "Dorneno.Integrations.ConnectHandler";
                    Common.Diagnostics.EventViewer.LogError(Common.Diagnostics.LogType.Application, eventSource, errorMessage);
                    throw new System.Exception(errorMessage);
                }
                // The endpoint is named after this class's namespace.
                Configuration = new EndpointConfiguration(GetType().Namespace);
                // The native SQLite interop library is kept out of NServiceBus assembly scanning.
                Configuration.AssemblyScanner().ExcludeAssemblies("SQLite.Interop.dll");
                Configuration.UseSerialization<XmlSerializer>();
            }
            catch (System.Exception ex)
            {
                // Every start-up failure, including the bootstrap one above, is logged through
                // log4net and then rethrown so the host does not start.
                logger.Error(ex);
                throw ex;
            }
        }
    }
}
