/*
 * Sets up the endpoint at startup by initializing log4net logging, running a bootstrap step that
 * must succeed, then configuring NServiceBus with the Spring builder and binary serialization. Any
 * exception is logged and rethrown, so startup stops.
 */
using Dorneno.Integrations.NServiceBusHost;
using log4net;
using System;
using Dorneno.Integrations.Common.Diagnostics;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.Log4Net;
using NServiceBus;

namespace Dorneno.Integrations.StUFLVO.Forwarder
{
    public class CustomEndpointConfig : EndpointConfig
    {
        ILog logger = LogManager.GetLogger(typeof(CustomEndpointConfig));

        public override void Init()
        {            
            try
            {
                // Logging is initialized first so that later failures in this method can be
                // recorded by the catch block's logger.
                Log4netManager.Initialize("Forwarder");
                SetLoggingLibrary.Log4Net();

                // A false result is written to the event viewer and then thrown, so bus
                // configuration is never reached.
                if (!BootStraper.Start("OLOFRW"))
                {
                    string sMessage = "Failed to Initialize Configurations.";
                    string sSource = "Dorneno.Integrations.StUFLVO.Forwarder";
                    EventViewer.LogError(LogType.Service, sSource, sMessage);
                    throw new Exception(sMessage);
                }

                // SQLite.Interop.dll is left out of the assemblies the bus scans.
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
