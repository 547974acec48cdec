/*
 * Starts, stops and probes Windows services by name through ServiceController. StartService only
 * requests the start and does not wait for Running, while StopService waits up to 15 seconds for
 * Stopped; both log exceptions and return false.
 */
using log4net;
using System;
using System.ServiceProcess;

namespace Dorneno.Integrations.Admin.InstallerLib
{
  public static class WindowsServiceManager
  {
    private static ILog logger = LogManager.GetLogger(typeof(WindowsServiceManager));

    public static bool StartService(string serviceName)
    {
      bool started = false;
      try
      {
        WindowsServiceManager.logger.DebugFormat("Starting '{0}' service...", serviceName);
        using (ServiceController serviceController = new ServiceController(serviceName))
        {
          // A service that is already running returns false, the same as a failure, and the
          // success message is logged either way.
          if (serviceController.Status != ServiceControllerStatus.Running)
          {
            serviceController.Start();
            started = true;
          }
        }
        WindowsServiceManager.logger.DebugFormat("Service '{0}' started successfully.", serviceName);
      }
      catch (Exception ex)
      {
        WindowsServiceManager.logger.Error(ex);
      }
      return started;
    }

    public static bool StopService(string serviceName)
    {
      bool stopped = false;
      try
      {
        logger.DebugFormat("Stopping '{0}' service...", serviceName);
        using (ServiceController serviceController = new ServiceController(serviceName))
        {
          // A service that is already stopped returns false without a stop request.
          if (serviceController.Status != ServiceControllerStatus.Stopped)
          {
            serviceController.Stop();
            // On timeout WaitForStatus throws a TimeoutException, which the outer catch logs, so
            // the method returns false.
            serviceController.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(15.0));
            stopped = serviceController.Status == ServiceControllerStatus.Stopped;
            if (stopped)
              WindowsServiceManager.logger.DebugFormat("Service '{0}' stopped successfully.", serviceName);
            else
              WindowsServiceManager.logger.WarnFormat("Failed to stop Service '{0}'.", serviceName);
          }
        }
      }
      catch (Exception ex)
      {
        logger.Error(ex);
      }
      return stopped;
    }

    public static bool IsServiceExist(string serviceName)
    {
      bool exists = false;
      try
      {
        using (ServiceController serviceController = new ServiceController(serviceName))
        {
          // Reading Status is what queries the service manager; an unknown name throws
          // InvalidOperationException, which is taken as not existing. Other exceptions, such as
          // the ArgumentException the constructor throws for an empty name, are not caught and
          // reach the caller.
          ServiceControllerStatus status = serviceController.Status;
          exists = true;
        }
      }
      catch (InvalidOperationException)
      {
      }
      logger.DebugFormat("'{0}' service exist = '{1}'.", serviceName, exists);
      return exists;
    }
  }
}
