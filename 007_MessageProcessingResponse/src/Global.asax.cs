/*
 * Runs the web application's one-time startup: logging, shared configuration, the Ninject kernel
 * and then the service bus. The order matters. Logging comes first so later failures can be
 * logged, and the kernel must exist before ServiceBus.Initialise can resolve the container adapter
 * from it. A configuration failure is written to the application event log and aborts startup.
 * Every other application and session handler is empty.
 */
using log4net;
using Ninject;
using Rebus.Activation;
using System;
using System.Web;

namespace MessageProcessingResponse
{
    public class Global : HttpApplication
    {
        readonly ILog logger = LogManager.GetLogger(typeof(Global));

        /// <summary>
        /// Configures DI, Logging and other Initialization Tasks.
        /// </summary>
        /// <param name="sender">Execution Context.</param>
        /// <param name="e">Application arguments.</param>
        protected void Application_Start(object sender, EventArgs e)
        {

            try
            {
                Dorneno.Integrations.Log4Net.Log4netManager.Initialize("BerichtVerwerkResponse");
                logger.Debug("Initiating BootStraper...");

                // Initialize and shared all configs.
                if (!Dorneno.Integrations.Configuration.BootStraper.Start("BBVerwerk", false))
                {
                    var errMsg = "Failed to Initialize Configurations.";
                    var source = "Dorneno.Integrations.BB.BerichtVerwerkResponse";
                    Dorneno.Integrations.Common.Diagnostics.EventViewer.LogError(Dorneno.Integrations.Common.Diagnostics.LogType.Application, source, errMsg);
                    // This throw is caught just below, so the message is logged there as well
                    // before startup fails.
                    throw new Exception(errMsg);
                }

                // Init Ninject.
                KernelBuilder.BuildKernel();

                // The kernel resolves IContainerAdapter to the NinjectContainerAdapter bound in
                // KernelBuilder.
                Dorneno.BB.Common.ServiceBus.Initialise(KernelBuilder.Kernel.Get<IContainerAdapter>(), "BerichtVerwerkResponse");
            }
            catch (Exception ex)
            {
                logger.Error(ex);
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
