/*
 * On application start, log4net is initialised, configuration is booted, the Ninject kernel is
 * built and the service bus is initialised with the kernel's container adapter, in that order. A
 * failed configuration boot is written to the event viewer and raised as an exception. Any
 * exception in these steps is logged and rethrown, so startup fails.
 */
using Dorneno.Integrations.Common.Diagnostics;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.Log4Net;
using log4net;
using Ninject;
using System;
using System.Web;

namespace Dorneno.Integrations.StUFLVO.ReceptionService
{
    public class Global : HttpApplication
    {
        private readonly ILog logger = LogManager.GetLogger(typeof(Global));

        protected void Application_Start(object sender, EventArgs e)
        {
            try
            {
                Log4netManager.Initialize("ReceptionService");

                if (!BootStraper.Start("OLORS"))
                {
                    var msg = "Failed to Initialize Configurations.";
                    var catefory = "Dorneno.Integrations.StUFLVO.ReceptionService";
                    EventViewer.LogError(LogType.ReceptionService, catefory, msg);
                    throw new Exception(msg);
                }
                // The kernel is built only after configuration succeeds, and it must exist before
                // the next line resolves IContainerAdapter from it.
                KernerBuilder.BuildKernel();
                Messaging.ServiceBus.Initialise(KernerBuilder.Kernel.Get<Rebus.Activation.IContainerAdapter>(), "ReceptionService");
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                throw ex;
            }
        }

        public void configurator_OnRefreshSectionHandled(object sender, EventArgs e)
        {
        }
    }
}
