using log4net;
using System;
using System.ServiceProcess;

namespace Dorneno.Integrations.Admin.InstallerLib
{
  public static class WindowsServiceManager
  {
    private static ILog logger = LogManager.GetLogger(typeof(WindowsServiceManager));

    /// <summary>
    /// Returns true only if Start was issued. An already running service returns false but still
    /// logs success. This does not wait for the Running state.
    /// </summary>
    public static bool StartService(string serviceName)
    {
      bool flag = false;
      try
      {
        WindowsServiceManager.logger.DebugFormat("Starting '{0}' service...", (object) serviceName);
        using (ServiceController serviceController = new ServiceController(serviceName))
        {
          if (serviceController.Status != ServiceControllerStatus.Running)
          {
            serviceController.Start();
            flag = true;
          }
        }
        WindowsServiceManager.logger.DebugFormat("Service '{0}' started successfully.", (object) serviceName);
      }
      catch (Exception ex)
      {
        WindowsServiceManager.logger.Error((object) ex);
      }
      return flag;
    }

    /// <summary>
    /// Waits up to 15 seconds. WaitForStatus throws on timeout, so the Warn branch is seldom
    /// reached, and the caught exception returns false. An already stopped service returns false.
    /// </summary>
    public static bool StopService(string serviceName)
    {
      bool flag = false;
      try
      {
        logger.DebugFormat("Stopping '{0}' service...", (object) serviceName);
        using (ServiceController serviceController = new ServiceController(serviceName))
        {
          if (serviceController.Status != ServiceControllerStatus.Stopped)
          {
            serviceController.Stop();
            serviceController.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(15.0));
            flag = serviceController.Status == ServiceControllerStatus.Stopped;
            if (flag)
              WindowsServiceManager.logger.DebugFormat("Service '{0}' stopped successfully.", (object) serviceName);
            else
              WindowsServiceManager.logger.WarnFormat("Failed to stop Service '{0}'.", (object) serviceName);
          }
        }
      }
      catch (Exception ex)
      {
        logger.Error((object) ex);
      }
      return flag;
    }

    /// <summary>
    /// Reading Status throws InvalidOperationException for an unknown service name. Other
    /// exceptions are not caught and propagate.
    /// </summary>
    public static bool IsServiceExist(string serviceName)
    {
      bool flag = false;
      try
      {
        using (ServiceController serviceController = new ServiceController(serviceName))
        {
          ServiceControllerStatus status = serviceController.Status;
          flag = true;
        }
      }
      catch (InvalidOperationException)
      {
      }
      logger.DebugFormat("'{0}' service exist = '{1}'.", (object) serviceName, (object) flag);
      return flag;
    }
  }
}
