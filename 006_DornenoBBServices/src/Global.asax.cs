/*
 * Runs the service's start-up when the web application starts: it initialises log4net, loads
 * configuration through BootStraper, builds the Ninject kernel and passes that kernel's Rebus
 * container adapter to ServiceBus. Any failure is logged and rethrown, which stops the application
 * from starting.
 */
using System;
using System.Web;
using log4net;
using Dorneno.Integrations.Log4Net;
using Dorneno.Integrations.Common.Diagnostics;
using Dorneno.Integrations.Configuration;
using Rebus.Bus;
using Dorneno.BB.Common;
using Ninject;
using Rebus.Activation;
using Rebus.Ninject;

namespace Dorneno.BB.Services
{
    public class Global : HttpApplication
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(Global));
        protected void Application_Start(object sender, EventArgs e)
        {
            try
            {
                Log4netManager.Initialize("ConnectEventService");
                Logger.Debug("Initiating BootStraper...");
                // A false result is recorded through EventViewer in the Application log, then
                // thrown so the catch below logs it as well.
                if (BootStraper.Start("BBEventHandle", false) == false)
                {
                    string errorMessage = "Failed to Initialize Configurations.";
                    string eventSource = "Dorneno.Integrations.BB.ConnectEventService";
                    EventViewer.LogError(LogType.Application, eventSource, errorMessage);
                    throw new Exception(errorMessage);
                }

                // Must run before ServiceBus.Initialise, which resolves IContainerAdapter from
                // KernelBuilder.Kernel, a field that is null until this call.
                KernelBuilder.BuildKernel();
                ServiceBus.Initialise(KernelBuilder.Kernel.Get<IContainerAdapter>(), "ConnectEventService");
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw ex;
            }
        }

        protected void Session_Start(object sender, EventArgs e)
        {

        }

        protected void Application_BeginRequest(object sender, EventArgs e)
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
