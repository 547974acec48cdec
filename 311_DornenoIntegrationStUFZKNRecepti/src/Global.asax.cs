/*
 * Starts and stops the ReceptionService web application. Application_Start runs in a fixed order:
 * logging first so later failures can be logged, then BootStraper, the Web API attribute routes,
 * the Ninject kernel, the service bus, the question handling initialisation and finally the file
 * remover thread. The service bus takes its container adapter from the kernel built just before
 * it. Application_End stops and disposes that thread, and the remaining handlers are empty.
 */
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.Log4Net;
using Dorneno.Integrations.Messaging;
using Dorneno.Integrations.StUFZKN.Common.FileRemover;
using Dorneno.Integrations.StUFZKN.Messaging;
using log4net;
using Ninject;
using System;
using System.Web;
using System.Web.Http;

namespace Dorneno.Integration.StUFZKN.ReceptionService
{
    public class Global : HttpApplication 
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(Global));

        protected void Application_Start(object sender, EventArgs e)
        {
            try
            {
                Log4netManager.Initialize("ReceptionService");
                BootStraper.Start("ZKN_RS");
                GlobalConfiguration.Configure(WebApiConfig.Register);

                // Must precede the Kernel.Get call below, which would otherwise use a null Kernel.
                KernelBuilder.BuildKernel();

                ServiceBus.Initialize(ServiceBusConfigurer.InitializeForReceptionService(KernelBuilder.Kernel.Get<Rebus.Activation.IContainerAdapter>()));
                
                Dorneno.Integrations.StUFZKN.QuestionHandlingService.Global.Initialize();

                FileRemoveProcessor.Instance.StartThread();
            }
            catch (Exception ex)
            {
                logger.Error(ex, ex);
                // Rethrowing makes the application start fail instead of running half-initialised.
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
            // The thread is stopped before the processor is disposed.
            FileRemoveProcessor.Instance.StopThread();
            FileRemoveProcessor.Instance.Dispose();
        }

        public void configurator_OnRefreshSectionHandled(object sender, EventArgs e)
        {
            
        }

    }
}
