/*
 * Starts the web application by setting up log4net, loading configuration through the
 * bootstrapper, then building the Ninject kernel and passing its container adapter to the Rebus
 * service bus configuration. Configuration is loaded before the bus is set up. Any startup failure
 * is logged and rethrown, so the application does not run with a half-finished setup.
 */
using log4net;
using Ninject;
using Rebus.Activation;
using System;
using System.Web;
using Dorneno.Integrations.Log4Net;
using Dorneno.Integrations.Common.Diagnostics;
using Dorneno.Integrations.Messaging;
using StUFBG.Messaging;

namespace Dorneno.Integrations.ExternalData.NotificationReceptionService
{
    public class Global : HttpApplication
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(Global));

        protected void Application_Start(object sender, EventArgs e)
        {
            // Runs before the try block so that the catch block below can already log.
            Log4netManager.Initialize("NotificationReceptionService");
            try
            {
                // Initializing Bootstrapper
                Logger.Debug(@"Initiating BootStraper...");
                // A false return means the configuration could not be loaded; the failure is also
                // written to the Windows event log and then turned into an exception.
                if (!Configuration.BootStraper.Start("BG_NRS", false))
                {
                    const string message = "Failed to Initialize Configurations.";
                    const string source = "Dorneno.Integrations.StUFBG.NotificationReceptionService";
                    EventViewer.LogError(LogType.Application, source,message);
                    throw new Exception(message);
                }

                // Initiating bus after reading configurations.
                Logger.Debug(@"Initiating Rebus...");
                var container = KernelBuilder.BuildKernel().Get<IContainerAdapter>();
                ServiceBus.Initialize(ServiceBusConfigurer.InitializeForProcessNotificationReceptionService(container));
                Logger.Debug(@"Rebus initiated successfully.");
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

        protected void Application_BeginRequest(Object sender, EventArgs e)
        {
        }

        protected void Application_AuthenticateRequest(Object sender, EventArgs e)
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
