/*
 * Loads a plugin assembly from AssemblyPath, creates every type in it that implements IPreInstall
 * and has a parameterless constructor, and runs or validates those whose Version is above
 * OldVersion, in ascending version order. Execute and ValidateCustomInstallation both start with
 * GetInstancesToRun, which also records the assembly's folder in CustomInstallPath so the
 * AssemblyResolve handler can find the plugin's dependencies there. Each step's progress, error
 * and log events are forwarded through this class's own events, so a host only needs to subscribe
 * here. Both methods stop at the first step that returns false and return false on any exception.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Linq;
using System.Reflection;
using System.IO;
using log4net.Config;
using log4net;
using Dorneno.Integration.Admin.Install;

namespace Dorneno.Integrations.Admin.Services
{
    /// <summary>
    /// Deriving from MarshalByRefObject lets an instance be called through a proxy from another
    /// AppDomain instead of being copied there.
    /// </summary>
    public class CustomStepExecutor : MarshalByRefObject
    {
        private static readonly ILog logger = log4net.LogManager.GetLogger(typeof(CustomStepExecutor));
        public delegate void InstallationProgressHandler(string status, int percentage);
        public delegate void InstallationErrorHandler(object sender, InstallErrorEventArgs e);
        public delegate void LogEventHandler(string message, LogLevel logLevel);
        public event InstallationProgressHandler OnProgressChanged;
        public event InstallationErrorHandler OnErrorOccurred;
        public event LogEventHandler OnLogEventOccurred;

        public string AssemblyPath { get; set; }
        public string IntegrationPath { get; set; }
        public string ConfigFilePath { get; set; }
        public Version OldVersion { get; set; }
        /// <summary>
        /// Set only by GetInstancesToRun; CurrentDomain_AssemblyResolve combines it with the
        /// requested file name, so it must be set before the plugin's dependencies are resolved.
        /// </summary>
        private string CustomInstallPath { get; set; }

        public CustomStepExecutor()
        {
            // ServicePointManager.SecurityProtocol is process-wide, so this affects every later
            // HTTPS connection in the process, not only this object's, enabling TLS 1.0, 1.1 and
            // 1.2.
            System.Net.ServicePointManager.SecurityProtocol =
                System.Net.SecurityProtocolType.Tls |
                System.Net.SecurityProtocolType.Tls11 |
                System.Net.SecurityProtocolType.Tls12;
        }

        /// <summary>
        /// AssemblyPath and OldVersion must be set first; for example, with OldVersion 1.2 and
        /// steps 1.0, 1.3 and 2.0, it returns 1.3 then 2.0. A null OldVersion selects all steps,
        /// since Version.CompareTo(null) is positive.
        /// </summary>
        private IList<IPreInstall> GetInstancesToRun()
        {
            CustomInstallPath = Path.GetDirectoryName(AssemblyPath);
            // Handle assembly conflicts
            AppDomain.CurrentDomain.AssemblyResolve -= new ResolveEventHandler(this.CurrentDomain_AssemblyResolve);
            // Removing the handler before adding it keeps it from being registered twice when this
            // method runs more than once, such as Validate followed by Execute.
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(this.CurrentDomain_AssemblyResolve);

            // Enable logging
            XmlConfigurator.Configure();

            // LoadFile does not probe the file's own folder for dependencies, which is why the
            // resolver above is registered first.
            Assembly asm = Assembly.LoadFile(AssemblyPath);
            // Select is lazy, so the instances are only created by the ToList call below; a
            // constructor that throws ends up in the caller's catch block.
            var ensureCreationInstances = asm.GetTypes()
                .Where(t => t.GetInterfaces().Contains(typeof(IPreInstall)) && t.GetConstructor(Type.EmptyTypes) != null)
                .Select(t => Activator.CreateInstance(t) as IPreInstall);

            //We are only interested in running preinstallation steps higher than the currently installed version
            var filteredInstances = ensureCreationInstances.Where(i => i.Version.CompareTo(OldVersion) > 0)
                .OrderBy(x => x.Version).ToList();

            return filteredInstances;
        }
        public bool Execute()
        {
            bool preInstallRet = true;
            try
            {
                var filteredInstances = GetInstancesToRun();
                // The same dictionary is passed to every step of this run.
                Dictionary<string, object> installProps = new Dictionary<string, object>();
                installProps.Add("INTEGRATIONPATH", IntegrationPath);

                // Run all pre-installation processes
                foreach (var instance in filteredInstances)
                {
                    logger.DebugFormat("Executing custom preinstallation step. Version='{0}' Description='{1}'...", instance.Version, instance.Description);

                    //This is an example as to how to wire up the ProgressChanged property of the custom step against this installer's setProgress()
                    instance.OnProgressChanged += (e) =>
                    {
                        // For example, step 1.3 described as "Schema" and reporting "copying"
                        // produces "PreInstallTask[v1.3]: Schema(copying)"; the percentage is
                        // always reported as 0.
                        var status = string.Format("PreInstallTask[v{0}]: {1}({2})", instance.Version, instance.Description, e.Status);
                        OnProgressChanged?.Invoke(status, 0);
                    };
                    var customInstall_v2 = instance as IPreInstall_v2;
                    if (customInstall_v2 != null)
                    {
                        customInstall_v2.OnErrorOccurred += new InstallErrorHandler(ProcessErrorOccurred);
                    }

                    var customInstallLogEvent = instance as IPreInstallLogEvent;
                    if (customInstallLogEvent != null)
                    {
                        customInstallLogEvent.OnLogEventOccurred += new Dorneno.Integration.Admin.Install.LogEventHandler(ProcessLogEventOccurred);
                    }

                    // Each result overwrites the previous one, so the returned value is the result
                    // of the last step that ran.
                    preInstallRet = instance.Run(installProps);

                    // Unsubscribing after Run means a step's events are forwarded only while it is
                    // being run.
                    if (customInstall_v2 != null) customInstall_v2.OnErrorOccurred -= new InstallErrorHandler(ProcessErrorOccurred);
                    if (customInstallLogEvent != null) customInstallLogEvent.OnLogEventOccurred -= new Dorneno.Integration.Admin.Install.LogEventHandler(ProcessLogEventOccurred);

                    if (!preInstallRet) break;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                preInstallRet = false;
            }
            logger.Debug("Executed successfully.");
            return preInstallRet;
        }

        /// <summary>
        /// Validation calls Validate only on IPreInstall_v2 steps and also passes CONFIGFILEPATH;
        /// other steps are logged but leave ret unchanged.
        /// </summary>
        public bool ValidateCustomInstallation()
        {
            bool ret = true;
            try
            {
                var filteredInstances = GetInstancesToRun();
                Dictionary<string, object> installProps = new Dictionary<string, object>();
                installProps.Add("INTEGRATIONPATH", IntegrationPath);
                installProps.Add("CONFIGFILEPATH", ConfigFilePath);

                // Run all pre-installation processes
                foreach (var instance in filteredInstances)
                {
                    logger.DebugFormat("Validating custom preinstallation step. Version='{0}' Description='{1}'...", instance.Version, instance.Description);

                    var customInstallLogEvent = instance as IPreInstallLogEvent;
                    if (customInstallLogEvent != null)
                    {
                        customInstallLogEvent.OnLogEventOccurred += new Dorneno.Integration.Admin.Install.LogEventHandler(ProcessLogEventOccurred);
                    }

                    var customInstall_v2 = instance as IPreInstall_v2;
                    if (customInstall_v2 != null)
                    {
                        customInstall_v2.OnErrorOccurred += new InstallErrorHandler(ProcessErrorOccurred);
                        ret = customInstall_v2.Validate(installProps);
                    }

                    if (customInstallLogEvent != null) customInstallLogEvent.OnLogEventOccurred -= new Dorneno.Integration.Admin.Install.LogEventHandler(ProcessLogEventOccurred);
                    if (customInstall_v2 != null) customInstall_v2.OnErrorOccurred -= new InstallErrorHandler(ProcessErrorOccurred);

                    if (!ret) break;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                ret = false;
            }
            logger.Debug("Validated successfully.");

            return ret;
        }

        /// <summary>
        /// Resolves the plugin's dependencies by simple file name from the plugin assembly's
        /// folder.
        /// </summary>
        private Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            // Returning null for satellite resource requests lets the runtime fall back to the
            // neutral resources.
            if (args.Name.Contains(".resources"))
                return null;
            // Reusing an assembly that is already loaded under the same full name avoids loading a
            // second copy.
            var loadedAssembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.FullName == args.Name);
            if (loadedAssembly != null)
                return loadedAssembly;

            string dllFilename = args.Name.Split(',')[0] + ".dll".ToLower();
            var assemblyPath = Path.Combine(CustomInstallPath, dllFilename);

            try
            {
                // Throwing inside the try sends a missing file through the same logging and null
                // return as a failed load, and the null lets the runtime raise its own load error.
                if (!File.Exists(assemblyPath))
                    throw new Exception($"'{assemblyPath}' file not found at custom installation directory.");
                return Assembly.LoadFrom(assemblyPath);
            }
            catch (Exception e)
            {
                logger.Error(e);
                return null;
            }
        }

        /// <summary>
        /// The null-conditional call lets steps raise errors even when the host has no subscriber.
        /// </summary>
        private void ProcessErrorOccurred(object sender, InstallErrorEventArgs e)
        {
            OnErrorOccurred?.Invoke(sender, e);
        }

        private void ProcessLogEventOccurred(string message, LogLevel logLevel)
        {
            OnLogEventOccurred?.Invoke(message, logLevel);
        }
    }
}
