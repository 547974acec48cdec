/*
 * Finds and ends running processes for the installer. IsProcessOpen scans process names.
 * StopService ends a service by killing the process that WMI reports for it, rather than asking
 * the service to stop. KillOpenedProcesses kills product processes and matching NServiceBus hosts.
 * Each method lists processes or services afresh on every call and keeps no state apart from the
 * logger.
 */
using log4net;
using System;
using System.Diagnostics;
using System.Linq;
using System.ServiceProcess;
using System.Management;

namespace Dorneno.Kcs.Setup.Installer
{
    class ProcessManager
    {
        /// <summary>
        /// Case-sensitive substring match on the process name, so "Kcs" also matches
        /// "Dorneno.Kcs.Hub".
        /// </summary>
        public static bool IsProcessOpen(string name)
        {
            foreach (Process clsProcess in Process.GetProcesses())
            {
                if (clsProcess.ProcessName.Contains(name))
                {
                    return true;
                }
            }
            return false;
        }

        public static void StopService(string serviceName)
        {
            ServiceController[] services = ServiceController.GetServices();
            // An empty serviceName would match every service through Contains, so it is rejected
            // here.
            if (services != null && services.Count() > 0 && !string.IsNullOrEmpty(serviceName))
            {
                // The first service whose name contains serviceName is chosen, so with several
                // matches only the first one listed is handled.
                ServiceController servic = services.FirstOrDefault(item => item != null && item.ServiceName.Contains(serviceName));
                if (servic != null)
                {
                    logger.Debug("Service Name " + servic.ServiceName + " With Status " + servic.Status);
                    // A stopped service is left alone, and nothing is logged beyond its status.
                    if (servic.Status != ServiceControllerStatus.Stopped)
                    {
                        ManagementObject _mngService = new ManagementObject("Win32_service.Name='" + servic.ServiceName + "'");

                        // WMI reports ProcessId as an unsigned int, hence the double cast. It is 0
                        // when the service has no running process.
                        int serviceProceessId = (int)(uint)_mngService.GetPropertyValue("ProcessId");
                        _mngService.Dispose();
                        Process process = null;
                        try
                        {
                            // GetProcessById throws ArgumentException when no process has that id,
                            // which leaves process null.
                            process = Process.GetProcessById(serviceProceessId);
                        }
                        catch (ArgumentException)
                        {
                        }

                        // Id 0 is rejected even if a process was found for it.
                        if (process != null && serviceProceessId != 0)
                        {
                            // Kill ends the whole hosting process, so any other service sharing
                            // that process stops too.
                            process.Kill();
                            logger.DebugFormat("Service with service name {0} has being killed", servic.ServiceName);
                            return;
                        }
                        else
                        {
                            logger.DebugFormat("Process with service name {0} is not found", servic.ServiceName);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Kills all Dorneno.Kcs.* processes except the setup itself, so the running installer
        /// survives. Then it kills NServiceBus hosts whose executable path contains the product
        /// folder name.
        /// </summary>
        public static void KillOpenedProcesses() {

            try
            {
                // StartsWith without a comparison argument is case-sensitive, while the exclusion
                // below compares upper-cased names.
                var processes = Process.GetProcesses()
                       .Where(pr => pr.ProcessName.StartsWith("Dorneno.Kcs."));
                // The Where query runs over one process snapshot, which Any enumerates and foreach
                // enumerates again.
                if (processes != null && processes.Any())
                {
                    foreach (var process in processes) {
                        if (!process.ProcessName.ToUpperInvariant().StartsWith("DORNENO.KCS.SETUP"))
                        {
                            // A Kill that throws, for example on a process that has already
                            // exited, jumps to the outer catch. That skips the remaining processes
                            // and the host pass.
                            process.Kill();
                        }
                    }
                }

                processes = Process.GetProcesses()
                       .Where(pr => pr.ProcessName.StartsWith("NServiceBus.Host"));
                if (processes != null && processes.Any())
                {
                    foreach (var process in processes)
                    {
                        // MainModule can throw for processes of another bitness or without access.
                        // Such a process is logged and skipped.
                        try
                        {
                            // Only hosts whose upper-cased executable path contains the marker
                            // string are killed, and other hosts keep running.
                            if (process.MainModule.FileName.ToUpperInvariant().Contains("JOINKLANTCONTACT"))
                            {
                                process.Kill();
                            }
                        }
                        catch (Exception ex)
                        {
                            logger.Error(ex);
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
    
        }

        private static ILog logger = log4net.LogManager.GetLogger(typeof(ServiceManager));
    }
}
