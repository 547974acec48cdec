namespace Dorneno.Integrations.StUFLVO.ForwardService
{
    using log4net;
    using Dorneno.Integrations.Configuration;
    using Dorneno.Integrations.Log4Net;
    using Dorneno.Integrations.StUFLVO.Messaging;
    using System;
    using Dorneno.Integrations.Common.Diagnostics;
    using Ninject;
    using Rebus.Activation;

    /// <summary>
    /// The global.
    /// </summary>
    public class Global : System.Web.HttpApplication
    {
        private readonly ILog logger = LogManager.GetLogger(typeof(Global));

        private ConfigurationWatcher configurationWatcher;

        /// <summary>
        /// The application start.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        protected void Application_Start(object sender, EventArgs e)
        {
            try
            {
                // Logging comes first so that a failure in the later steps can still be written to
                // the log by the catch block.
                Log4netManager.Initialize("ForwardService");

                // A false result stops startup, so no kernel or bus is set up on configuration
                // that did not load.
                if (!BootStraper.Start("FService"))
                {
                    var errorMessage = "Failed to Initialize Configurations.";
                    var source = "Dorneno.Integrations.StUFLVO.ForwardService";
                    // Recorded as a fatal system event as well, which stays visible even if no log
                    // file is written.
                    EventViewer.LogError(LogType.Fatal, source, errorMessage);
                    throw new Exception(errorMessage);
                }

                KernerBuilder.BuildKernel();
                ServiceBus.Initialise(KernerBuilder.Kernel.Get<IContainerAdapter>(), "ForwardService");
            }
            catch (Exception exception)
            {
                this.logger.Error(exception);
                // Rethrowing lets the host see startup as failed instead of serving requests with
                // no bus.
                throw exception;
            }
        }


        /// <summary>
        /// The configurator on refresh section handled.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        public void configurator_OnRefreshSectionHandled(object sender, EventArgs e)
        {
        }
    }
}
