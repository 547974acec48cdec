/*
 * Sets up the web application at start. log4net is initialised under the name
 * "FileGeneratorService", and then the configuration bootstrapper starts with cache type "FGS". If
 * the bootstrapper reports failure, an error is written through EventViewer and an exception is
 * thrown. Every exception is logged and rethrown to the host. The other application and session
 * handlers have empty bodies.
 */
using System;

using log4net;
using log4net.Config;

using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.Common.Diagnostics;
using Dorneno.Integrations.Log4Net;

namespace Dorneno.Integrations.StUFDCR.FileGeneratorService
{
    public class Global : System.Web.HttpApplication
    {
        readonly ILog logger = LogManager.GetLogger(typeof(Global));

        protected void Application_Start(object sender, EventArgs e)
        {
            try
            {
                // Logging is set up first so that a failure in the bootstrapper can still be
                // written by the logger in the catch block.
                Log4netManager.Initialize("FileGeneratorService");
                
                string cacheType = "FGS";
                
                if (!BootStraper.Start(cacheType, true))
                {
                    //Log error to EventLog
                    string message = "Failed to Initialize Configurations.";
                    string source = "Dorneno.Integrations.StUFDCR.FileGeneratorService";
                    EventViewer.LogError(LogType.Application, source, message);
                    // This exception is caught by the catch below. There it is also logged through
                    // log4net before it is rethrown.
                    throw new Exception(message);
                }
            }
            catch (Exception ex)
            {
                this.logger.Error(ex);
                throw ex;
            }
        }

        protected void Session_Start(object sender, EventArgs e)
        {

        }

        protected void Application_BeginRequest(Object sender, EventArgs e)
        {

        }

        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {

        }

        protected void Application_Error(object sender, EventArgs e)
        {

        }

        protected void Session_End(object sender, EventArgs e)
        {

        }

        protected void Application_End(object sender, EventArgs e)
        {

        }
    }
}
