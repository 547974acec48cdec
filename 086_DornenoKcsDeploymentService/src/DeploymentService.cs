/*
 * Keeps a set of executables, listed in the '|'-separated ExecutablePaths app setting, either
 * running or stopped from a background loop. Start launches a thread that runs a pass every
 * DelayTimeInMilliSeconds. Each pass refreshes the load-balance configuration, then handles each
 * path: it starts the executable when its entry is enabled and no process at that path has the
 * remembered parent id, or it kills the matched process when the entry is disabled. Processes are
 * matched by joining Process.GetProcesses with WMI Win32_Process rows on the process id and
 * comparing executable paths without regard to case. Stop sets the stopping flag and kills every
 * process whose path matches.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Threading;
using Dorneno.Kcs.Configuration;
using log4net;

namespace Dorneno.Kcs.Deployment.Service
{
    public class DeploymentService
    {
        /// <summary>
        /// Parent id of the first executable this service starts. It stays 0 until then, and while
        /// it is 0, IsExeRunning reports nothing as running.
        /// </summary>
        private static int deploymentServiceId = 0;
        private Thread _deploymentThread;
        private readonly ILog _logger = LogManager.GetLogger(typeof(DeploymentService));
        /// <summary>
        /// volatile so the loop thread sees the flag that Stop sets from the host's thread.
        /// </summary>
        private volatile bool _isServiceStopping;

        public void Start()
        {
            _isServiceStopping = false;
            _deploymentThread = new Thread(DeploymentLoop);
            _deploymentThread.Start();
        }

        private void DeploymentLoop()
        {
            while (!_isServiceStopping)
            {
                CheckIfAllDeploymentsAreRunning();
                // The flag is tested only after the sleep, so one more pass can run after Stop.
                // Convert.ToInt32 turns a missing setting into 0.
                Thread.Sleep(Convert.ToInt32(ConfigurationManager.AppSettings["DelayTimeInMilliSeconds"]));
            }
        }

        private void CheckIfAllDeploymentsAreRunning()
        {
            string[] executablePaths = ConfigurationManager.AppSettings["ExecutablePaths"].Split('|');
            if (executablePaths.Length == 0) return;
            // The logger is set and the configuration refreshed before the per-path loop, so every
            // IsLoadBalanceConfigEnabled call below sees the refreshed state.
            LoadBalanceManager.Logger = _logger;
            LoadBalanceManager.UpdateLoadBalanceConfiguration();

            //Start the exes if not running
            foreach (var exePath in executablePaths)
            {
                // Each path has its own try, so a failed start or kill is logged and the remaining
                // paths are still handled.
                try
                {
                    Process proc;
                    // proc can be set even when the result is false. It then holds the last
                    // process whose path matched, whatever its parent.
                    bool isRunning = IsExeRunning(exePath, out proc);

                    if (LoadBalanceManager.IsLoadBalanceConfigEnabled(exePath))
                    {
                        //Start the exe if it is not running
                        if (!isRunning)
                        {
                            _logger.DebugFormat("Starting exe - [{0}]", exePath);
                            Process exeProcess = new Process {StartInfo = new ProcessStartInfo(exePath)};
                            // After the first start, the new process's parent id is captured and
                            // kept for all later checks; later starts leave it unchanged.
                            exeProcess.Start();

                            //Get the parent process id
                            if (deploymentServiceId == 0)
                                deploymentServiceId = GetParentServiceId(exeProcess.Id);
                            // Dispose releases only this object's handle; the started executable
                            // keeps running.
                            exeProcess.Dispose();

                            _logger.Debug("Running exe");
                        }
                        else _logger.DebugFormat("Running exe - [{0}]", exePath);
                    }
                    else
                    {
                        _logger.DebugFormat("Load balancing configuration disabled for - [{0}]", exePath);
                        //If service is not running the executable, check whether the executable is already running. If so kill the process.
                        if (isRunning)
                        {
                            _logger.DebugFormat("Stopping exe - [{0}]", exePath);
                            // isRunning needs a parent-id match, so this kill happens only for a
                            // process found under the remembered parent.
                            if (proc != null)
                                proc.Kill();
                        }
                    }
                }
                catch (Exception ex)
                {
                    _logger.ErrorFormat("Error occured while starting exe - [{0}]", exePath);
                    _logger.Error(ex);
                }
            }
        }

        /// <summary>
        /// Kills the first process found for each configured path, with no parent-id check.
        /// </summary>
        private void StopAllRunningDeployments()
        {
            string[] executablePaths = ConfigurationManager.AppSettings["ExecutablePaths"].Split('|');
            if (executablePaths.Length == 0) return;

            foreach (var exePath in executablePaths)
            {
                try
                {
                    Process proc = GetRunningProcess(exePath);
                    if (proc != null)
                        proc.Kill();

                }
                catch (Exception ex)
                {
                    _logger.ErrorFormat("Error occured while starting exe - [{0}]", exePath);
                    _logger.Error(ex);
                }
            }
        }
        /// <summary>
        /// Returns true on the first process at fullPath whose parent equals deploymentServiceId.
        /// Otherwise it returns false, with proc left as the last path match scanned, or null.
        /// </summary>
        private bool IsExeRunning(string fullPath, out Process proc)
        {
            proc = null;
            using (var searcher = new ManagementObjectSearcher("SELECT ProcessId, ExecutablePath, CommandLine FROM Win32_Process"))
            using (var results = searcher.Get())
            {
                // Joining on ProcessId pairs each Process with its WMI row; a process present in
                // only one of the two snapshots drops out of the join.
                var q =
                    from p in Process.GetProcesses()
                    join mo in results.Cast<ManagementObject>()
                    on p.Id equals (int)(uint)mo["ProcessId"]
                    select new
                    {
                        Process = p,
                        Path = (string)mo["ExecutablePath"],
                        CommandLine = (string)mo["CommandLine"],
                    };
                foreach (var item in q)
                {
                    // Both sides are upper-cased for a case-insensitive compare; rows with a null
                    // ExecutablePath are skipped.
                    if (item.Path != null && item.Path.ToUpper() == fullPath.ToUpper())
                    {
                        proc = item.Process;
                        //Compare parent id
                        if (deploymentServiceId != 0 && deploymentServiceId == GetParentServiceId(proc.Id))
                            return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Finds pid's parent through performance counters, whose instances for same-named
        /// processes are called name, name#1, name#2 and so on.
        /// </summary>
        private static int GetParentServiceId(int pid)
        {
            string instanceName = Process.GetProcessById(pid).ProcessName;
            Process[] processes = Process.GetProcessesByName(instanceName);
            string foundInstanceName = null;

            for (int i = 0; i < processes.Length; i++)
            {
                // With three processes named worker, the loop tries worker, worker#1 and worker#2,
                // and stops at the instance whose ID Process equals pid. If none matches, the last
                // name tried is used.
                foundInstanceName = (i == 0) ? instanceName : instanceName + "#" + i;
                PerformanceCounter cnt = new PerformanceCounter("Process", "ID Process", foundInstanceName);

                if ((int)cnt.NextValue() == pid)
                {
                    break;
                }
            }

            PerformanceCounter parentProcess = new PerformanceCounter("Process", "Creating Process ID", foundInstanceName);
            int parentId = (int)parentProcess.NextValue();
            // Where the process counters are not kept (Mono answers 0), Win32_Process gives the parent.
            if (parentId == 0)
            {
                using (var searcher = new ManagementObjectSearcher("SELECT ParentProcessId FROM Win32_Process WHERE ProcessId = " + pid))
                using (var results = searcher.Get())
                    parentId = (int)(uint)results.Cast<ManagementObject>().First()["ParentProcessId"];
            }
            // GetProcessById throws if the parent is no longer running, which the caller's catch
            // logs.
            return Process.GetProcessById(parentId).Id;
        }

        /// <summary>
        /// Same join as IsExeRunning, but returns the first path match regardless of parent, or
        /// null when there is none.
        /// </summary>
        private Process GetRunningProcess(string fullPath)
        {
            using (var searcher = new ManagementObjectSearcher("SELECT ProcessId, ExecutablePath, CommandLine FROM Win32_Process"))
            using (var results = searcher.Get())
            {
                var q =
                    from p in Process.GetProcesses()
                    join mo in results.Cast<ManagementObject>()
                    on p.Id equals (int)(uint)mo["ProcessId"]
                    select new
                    {
                        Process = p,
                        Path = (string)mo["ExecutablePath"],
                        CommandLine = (string)mo["CommandLine"],
                    };
                foreach (var item in q)
                {
                    if (item.Path != null && item.Path.ToUpper() == fullPath.ToUpper())
                        return item.Process;
                }
                return null;

            }
        }

        /// <summary>
        /// Does not wait for the loop thread; it sets the flag and kills matching processes
        /// immediately.
        /// </summary>
        public void Stop()
        {
            _isServiceStopping = true;
            StopAllRunningDeployments();
        }
    }
}
