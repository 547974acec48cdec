/*
 * Prepares the NServiceBus endpoint at startup. It allows the listed TLS versions, sends logging
 * to log4net and loads configuration for the ZKN_SNH role. Only after that does it configure the
 * bus. Any failure is logged and thrown again out of Init.
 */
using System;
using Dorneno.Integrations.Common.Diagnostics;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.Log4Net;
using Dorneno.Integrations.NServiceBusHost;
using log4net;
using NServiceBus;
using System.Net;

namespace Dorneno.Integrations.StUFZKN.SendNotificationHandler
{
    public class CustomEndpointConfig : EndpointConfig
    {
        private readonly ILog logger = LogManager.GetLogger(typeof(CustomEndpointConfig));

        public override void Init()
        {
            try
            {
                // The flags are OR-ed, so TLS 1.0, 1.1 and 1.2 are all allowed. This is set first
                // so that any connection opened by the steps below uses it.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                Log4netManager.Initialize("SendNotificationHandler");
                SetLoggingLibrary.Log4Net();

                // If BootStraper.Start returns false, startup stops: the error goes to the event
                // viewer under this handler's source name, then an exception is thrown, which the
                // catch block logs a second time.
                if (
                    !BootStraper.Start(
                        ConfigurationSettingManager.RoleValueConfigurationType.ZKN_SNH.ToString(), true))
                {
                    const string errorSource = "Failed to Initialize Configurations.";
                    const string source = "Dorneno.Integrations.StUFZKN.SendNotificationHandler";
                    EventViewer.LogError(LogType.Error, source, errorSource);
                    throw new Exception(errorSource);
                }

                // Bus setup runs only once configuration has loaded, and SQLite.Interop.dll is
                // left out of the assembly scan.
                Configure.With(AllAssemblies.Except("SQLite.Interop.dll"))
                    .SpringFrameworkBuilder()
                    .BinarySerializer()
                    .Log4Net();
            }
            catch (Exception exception)
            {
                logger.Error(exception);
                throw exception;
            }
        }
    }
}
