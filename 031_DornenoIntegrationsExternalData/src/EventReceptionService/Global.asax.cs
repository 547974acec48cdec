/*
 * Runs the service's startup when the ASP.NET application starts. It sets up log4net, runs
 * BootStraper with the "BG_ERS" key, builds the Ninject kernel and starts the Rebus service bus
 * with the container adapter taken from that kernel. Any startup failure is logged and then thrown
 * again to the host. The other lifecycle handlers are empty.
 */
using Dorneno.Integrations.Common.Diagnostics;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.Log4Net;
using Dorneno.Integrations.Messaging;
using log4net;
using log4net.Repository.Hierarchy;
using Ninject;
using StUFBG.Messaging;
using System;
using System.Web;

namespace Dorneno.Integrations.ExternalData.EventReceptionService
{
    public class Global : System.Web.HttpApplication
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(Global));

        protected void Application_Start(object sender, EventArgs e)
        {
            // Logging is set up before the try block so that failures inside it can be logged.
            Log4netManager.Initialize("EventReceptionService");
            try
            {
                Logger.Debug($"Initiating BootStraper...");
                // A false result is written to the application event log and then turned into an
                // exception, which the catch block below logs and throws again.
                if (!BootStraper.Start("BG_ERS", false))
                {
                    string message = "Failed to Initialize Configurations.";
                    string source = "Dorneno.Integrations.StUFBG.EventReceptionServicee";
                    EventViewer.LogError(LogType.Application, source, message);
                    throw new Exception(message);
                }

                Logger.Debug($"Initiating Rebus...");
                // The kernel must be built before the bus is started, because the bus
                // configuration takes the IContainerAdapter that the kernel resolves.
                Integrations.ExternalData.EventReceptionService.KernelBuilder.BuildKernel();
                // Configure service bus
                Messaging.ServiceBus.Initialize(ServiceBusConfigurer.InitializeForEventReceptionService(Integrations.ExternalData.EventReceptionService.KernelBuilder.Kernel.Get<Rebus.Activation.IContainerAdapter>()));
                Logger.Debug($"Rebus initiated successfully.");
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
