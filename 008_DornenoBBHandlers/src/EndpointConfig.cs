/*
 * Starts an NServiceBus server endpoint: Init sets up log4net, loads configuration through
 * BootStraper, then builds the bus with assembly scanning, a Spring container and binary
 * serialization.
 */
using Dorneno.Integrations.Common.Diagnostics;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.Log4Net;
using NServiceBus;
using System;
using System.Linq;

namespace Dorneno.BB.Handlers
{
    public class EndpointConfig : IConfigureThisEndpoint, AsA_Server, IWantCustomInitialization
    {
        private readonly log4net.ILog logger = log4net.LogManager.GetLogger(typeof(EndpointConfig));


        public virtual void Init()
        {

            try
            {
                Log4netManager.Initialize("BerichtenBoxProcessor");

                SetLoggingLibrary.Log4Net();

                // A false result is written to the Windows application event log and turned into
                // an exception, so the endpoint does not start.
                if (!BootStraper.Start("BBProcessor", true))
                {
                    string msg = "Failed to Initialize Configurations.";
                    EventViewer.LogError(LogType.Application, "Dorneno.BB.ProcessBerichtenBox", msg);
                    throw new Exception(msg);
                }

                SetLoggingLibrary.Log4Net(

                    Configure.With(AllAssemblies.Except("SQLite.Interop.dll"))
                    .SpringFrameworkBuilder()
                    .BinarySerializer()
                    );


            }
            catch (Exception ex)
            {
                // Any failure above is logged through log4net before it is rethrown to the host.
                logger.Error(ex);
                throw ex;
            }


        }
    }
}
