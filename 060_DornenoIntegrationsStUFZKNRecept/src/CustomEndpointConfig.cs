/*
 * Prepares the reception handler's NServiceBus endpoint at startup: it sets the allowed TLS
 * protocols, starts log4net, loads configuration under the key "ZKN_RH" and then configures the
 * bus, and any failure is logged and rethrown so startup stops.
 */
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.Log4Net;
using log4net;
using NServiceBus;
using System;
using System.Security.Authentication;

namespace Dorneno.Integrations.StUFZKN.ReceptionHandler
{
    public class CustomEndpointConfig : Dorneno.Integrations.NServiceBusHost.EndpointConfig
    {
        private readonly ILog logger = LogManager.GetLogger(typeof(CustomEndpointConfig));

        public override void Init()
        {
            try
            {
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls
                | System.Net.SecurityProtocolType.Tls11
                | System.Net.SecurityProtocolType.Tls12;
                Dorneno.Integrations.Log4Net.Log4netManager.Initialize("ReceptionHandler");
                SetLoggingLibrary.Log4Net();
                // A false result is written to the application event log and raised as an
                // exception, which the catch below logs again and rethrows.
                if (!BootStraper.Start("ZKN_RH", true))
                {
                    string msg = "Failed to Initialize Configurations.";
                    string source = "Dorneno.Integrations.StUFZKN.ReceptionHandler";
                    Dorneno.Integrations.Common.Diagnostics.EventViewer.LogError(Dorneno.Integrations.Common.Diagnostics.LogType.Application, source, msg);
                    throw new Exception(msg);
                }

                // Bus setup runs only after configuration has loaded; assembly scanning skips
                // SQLite.Interop.dll, and messages use the binary serializer.
                SetLoggingLibrary.Log4Net(Configure.With(AllAssemblies.Except("SQLite.Interop.dll"))
                    .SpringFrameworkBuilder()
                    .BinarySerializer());
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                throw ex;
            }
        }
    }
}
