/*
 * Stops or starts a Windows service by running net.exe from the system folder with STOP or START
 * and the quoted service name. It waits for the process to exit and then logs its output. The exit
 * code is not read, so a failed command shows only as logged standard error text.
 */
using log4net;
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Dorneno.Kcs.Setup.Installer
{
    class ServiceManager
    {
        public static void StopService(string serviceName)
        {
            ServiceManager.RunNetExe("STOP", serviceName);
        }

        public static void StartService(string serviceName)
        {
            ServiceManager.RunNetExe("START", serviceName);
        }

        private static void RunNetExe(string parameter, string serviceName)
        {
            // Quotes are removed so the name stays inside the single quoted argument, and a null
            // name becomes empty.
            string safeServiceName = (serviceName ?? string.Empty).Replace("\"", string.Empty);
            using (Process process = new Process())
            {
            process.StartInfo = new ProcessStartInfo(
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "net.exe"),
                 parameter.ToUpper() + " \"" + safeServiceName + "\"");
            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.RedirectStandardError = true;
            process.StartInfo.UseShellExecute = false;
            process.Start();
            // Polls every 100 ms until net.exe exits, which blocks the caller for the whole stop
            // or start.
            while (!process.HasExited)
            {
                Thread.Sleep(100);
            }
            // Both streams are read only after exit. Standard output is always logged at debug
            // level, and standard error only when it is not empty.
            string outs = process.StandardOutput.ReadToEnd();
            string errs = process.StandardError.ReadToEnd();

            logger.Debug(outs);
            if (errs.Length > 0)
            {
                logger.Error(errs);
            }
            }
            return ;
        }

        private static ILog logger = log4net.LogManager.GetLogger(typeof(ServiceManager));
    }
}
