/*
 * Prepares the OLO processor endpoint when the host calls Init. It sets up log4net logging, loads
 * the "OLOPRO" configuration and then configures the bus. Any exception along the way is logged
 * through this class's logger and rethrown to the caller.
 */
namespace Dorneno.Integrations.StUFLVO.OLOProcessor
{
    using Dorneno.Integrations.Configuration;
    using Dorneno.Integrations.Log4Net;
    using Dorneno.Integrations.NServiceBusHost;
    using Diagnostics = Dorneno.Integrations.Common.Diagnostics;
    using Exception = System.Exception;
    using log4net;
    using NServiceBus;

    /// <summary>
    /// OLO Response Processor implementation
    /// </summary>
    public class CustomEndpointConfig : EndpointConfig
    {
        private readonly ILog logger = LogManager.GetLogger(typeof(OLOProcessor.CustomEndpointConfig));

        /// <summary>
        /// Executed in order to initiallize the object
        /// </summary>
        public override void Init()
        {
            try
            {
                Log4netManager.Initialize("OLOProcessor");

                SetLoggingLibrary.Log4Net();

                // Configuration must load before the bus is configured. A false result is written
                // to the event log and turned into an exception.
                if (!BootStraper.Start("OLOPRO", true))
                {
                    string message = "Failed to Initialize Configurations.";
                    string source = "Dorneno.Integrations.StUFLVO.OLOProcessor";
                    Diagnostics.EventViewer.LogError(Diagnostics.LogType.Assembly, source, message);
                    throw new Exception(message);
                }

                // The bus scans every assembly except SQLite.Interop.dll, builds objects with
                // Spring and serializes messages in binary form.
                Configure.With(AllAssemblies.Except("SQLite.Interop.dll"))
                .SpringFrameworkBuilder()
                .BinarySerializer()
                .Log4Net();
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                throw ex;
            }
        }
    }
}
