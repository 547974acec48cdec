/*
 * Brings the notification web application up once, at application start. Logging is configured
 * first, then the bootstrapper, then the Ninject kernel, and finally the service bus. The service
 * bus is configured with the container adapter taken from that kernel, so the kernel must be built
 * before that last step. A failure in any step is logged and rethrown, so startup fails rather
 * than running half set up.
 */
using Dorneno.Integrations.Apm;
using System;
using System.Web;
using Dorneno.Integrations.StUFZKN.Messaging;
using log4net;
using Dorneno.Integrations.Log4Net;
using Dorneno.Integrations.Messaging;
using Dorneno.Integrations.StUFZKN.Common;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.StUFZKN.Common.BusinessExceptions;
using Ninject;

namespace Dorneno.Integrations.StUFZKN.SendNotificationService
{
    public class Global : System.Web.HttpApplication
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(Global));

        /// <summary>
        /// STARTING APPLICATION
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Application_Start(object sender, EventArgs e)
        {
            Initialize();
        }

        private void Initialize()
        {
            try
            {
                Log4netManager.Initialize("SendNotificationService");
                BootStraper.Start("ZKN_SNS");
                KernelBuilder.BuildKernel();
                ServiceBus.Initialize(ServiceBusConfigurer.InitializeForSendNotificationService(KernelBuilder.Kernel.Get<Rebus.Activation.IContainerAdapter>()));
            }
            catch (Exception ex)
            {
                // The exception goes to log4net as both message and exception, and the bare throw
                // keeps its original stack trace.
                logger.Error(ex, ex);
                throw;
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
