/*
 * Starts the web application in a fixed order: log4net logging first, then the configuration
 * bootstrap, then the Ninject kernel, and last the service bus, which is given the Rebus container
 * adapter resolved from that kernel. The remaining lifecycle handlers are empty.
 */
using System;
using System.Web;

using log4net;
using Ninject;

using Dorneno.Integrations.Common.Diagnostics;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.Log4Net;
using Dorneno.Integrations.StUFLVO.Messaging;

namespace Dorneno.Integrations.StUFLVO.CaseChangeService
{
  public class Global : HttpApplication
  {
    private readonly ILog logger = LogManager.GetLogger(typeof(Global));

    protected void Application_Start(object sender, EventArgs e)
    {
      try
      {
        // Initialize log4net first in order to have logging available
        Log4netManager.Initialize("CaseChangeService");

        // Initialize the other configurations
        if (!BootStraper.Start("CCS"))
        {
          // When the bootstrap reports failure, the message is written through EventViewer under
          // the application log type and then thrown, so startup stops before the kernel or bus
          // exist.
          const string message = "Failed to Initialize Configurations.";
          string eventSource = "Dorneno.Integrations.StUFLVO.CaseChangeService";
          EventViewer.LogError(LogType.Application, eventSource, message);
          throw new Exception(message);
        }

        // The kernel must be built first because the bus is initialised with the IContainerAdapter
        // bound inside it.
        KernerBuilder.BuildKernel();
        ServiceBus.Initialise(KernerBuilder.Kernel.Get<Rebus.Activation.IContainerAdapter>(), "CaseChangeService");
      }
      catch (Exception ex)
      {
        // Any startup exception is logged and then rethrown, so application start fails instead of
        // running without a bus.
        logger.Error(ex);
        throw ex;
      }
    }

    protected void Session_Start(object sender, EventArgs e) { }

    protected void Application_BeginRequest(object sender, EventArgs e) { }

    protected void Application_AuthenticateRequest(Object sender, EventArgs e) { }

    protected void Application_Error(object sender, EventArgs e) { }

    protected void Session_End(object sender, EventArgs e) { }

    protected void Application_End(object sender, EventArgs e) { }
  }
}
