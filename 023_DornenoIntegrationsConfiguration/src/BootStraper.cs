/*
 * Starts the configuration subsystem once per process. Each Start call sets the TLS protocols and
 * an optional connection limit from the environment. The first Start, and any Start after an
 * earlier failed one, also prepends the service directories to the process Path. It then builds a
 * ConfigurationSettingManager and, when the loaded metadata carries an InstanceId, starts a
 * NotificationListener. The ConfigurationModified event from that listener makes the same manager
 * re-run Initialize. Stop halts the listener and clears the started flag.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Data.SqlClient;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Reflection;
using System.Linq;

namespace Dorneno.Integrations.Configuration
{
    /// <summary>
    /// Initializes the configuration settings and starts listening for configuration changes.
    /// </summary>
    public static class BootStraper
    {
        private readonly static ILog Logger = LogManager.GetLogger(typeof(BootStraper));

        /// <summary>
        /// Set only from the result of InitializeSettings and cleared only by Stop. It keeps a
        /// later Start from building a second manager.
        /// </summary>
        private static bool isStarted = false;
        private static NotificationListener notificationListener;
        /// <summary>
        /// Start does not hand this instance to AppSettingManager.ConfigurationSettingManager. That
        /// property creates its own instance unless something assigns it.
        /// </summary>
        public static ConfigurationSettingManager configurationSettingManager { get; private set; }

        public static bool Start(string componentName)
        {
            return Start(componentName, false);
        }

        /// <summary>
        /// The TLS and connection-limit settings are applied on every call, even when already
        /// started. Exceptions are logged, and the current isStarted is returned, which is false if
        /// the first initialization threw.
        /// </summary>
        public static bool Start(string componentName, bool updateConfigFile)
        {
            try
            {
                //Code update signifies that TLS 1.1 or TLS 1.2 starting with as max level.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                // Read directly from the process environment rather than through
                // EnvironmentVariable.Get. "50" sets the limit to 50, while "abc" or an unset
                // variable leaves the current limit.
                string defaultConnectionLimitString = Environment.GetEnvironmentVariable("DefaultConnectionLimit");
                if (!string.IsNullOrWhiteSpace(defaultConnectionLimitString) && int.TryParse(defaultConnectionLimitString, out int defaultConnectionLimitValue))
                {
                    ServicePointManager.DefaultConnectionLimit = defaultConnectionLimitValue;
                }
                else
                {
                    Logger.DebugFormat("DefaultConnectionLimit is not set or invalid. Using default value: {0}", ServicePointManager.DefaultConnectionLimit);
                }

                // After a failed start, a later call retries initialization, and the Path entries
                // are prepended again.
                if (!isStarted)
                {
                    SetPredefinedEnvironmentVariables();
                    isStarted = InitializeSettings(componentName, updateConfigFile);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, ex);
            }
            return isStarted;
        }

        public static void Stop()
        {
            try
            {
                // If the manager initialized without an InstanceId, no listener exists, so Stop
                // leaves isStarted true.
                if (isStarted && notificationListener != null)
                {
                    notificationListener.Stop();
                    isStarted = false;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, ex);
            }
        }

        /// <summary>
        /// The listener is created only when the manager initialized and its metadata has a
        /// non-blank InstanceId. The settings file path is passed only when updateConfigFile is
        /// true, and null otherwise.
        /// </summary>
        private static bool InitializeSettings(string componentName, bool updateConfigFile)
        {
            Logger.Debug("Initializing Settings...");

            configurationSettingManager = new ConfigurationSettingManager(updateConfigFile);

            if (configurationSettingManager.IsInitialized)
            {
                if (configurationSettingManager.Metadata != null &&
                    !string.IsNullOrWhiteSpace(configurationSettingManager.Metadata.InstanceId))
                {
                    ConfigMetadata configMetadata = configurationSettingManager.Metadata;

                    // create and start the notification listener
                    notificationListener = new NotificationListener(updateConfigFile ? configurationSettingManager.SettingsFilePath : null);
                    // The event is static, so any handler left from an earlier initialization
                    // is removed before attaching.
                    NotificationListener.ConfigurationModified -= OnConfigurationModified;
                    NotificationListener.ConfigurationModified += OnConfigurationModified;

                    // Started after the handler is attached, so a change reported as soon as the
                    // listener starts is already handled.
                    notificationListener.Start(configMetadata, componentName);
                }
            }

            if (configurationSettingManager.IsInitialized)
            {
                Logger.Debug("Setting initialized successfully");
            }
            else
            {
                Logger.Debug("Could not load Settings.");
            }

            return configurationSettingManager.IsInitialized;
        }

        /// <summary>
        /// Re-runs Initialize on the existing instance rather than creating a new one, so
        /// references to configurationSettingManager stay valid.
        /// </summary>
        private static void OnConfigurationModified()
        {
            Logger.Debug("Configuration modified Event received.");

            configurationSettingManager.Initialize();
        }

        /// <summary>
        /// For an assembly at C:\Svc\a.dll on a 64-bit OS, with C:\Svc\x64 present, the process
        /// Path becomes "C:\Svc;C:\Svc\x64;" followed by the old Path. UnescapeDataString turns
        /// escapes such as %20 in the CodeBase URL back into characters.
        /// </summary>
        private static void SetPredefinedEnvironmentVariables()
        {
            var pathList = new List<string>();
            UriBuilder uri = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);

            //// Add StUFService directory path
            string servicePath = Path.GetDirectoryName(Uri.UnescapeDataString(uri.Path));
            pathList.Add(servicePath);

            //// Add Binaries folder's path
            string binaryDir = Environment.Is64BitOperatingSystem ? Path.Combine(servicePath, "x64") : Path.Combine(servicePath, "x86");
            if (Directory.Exists(binaryDir))
            {
                pathList.Add(binaryDir);
            }

            //// Add existing Environment Variable Path
            pathList.Add(Environment.GetEnvironmentVariable("Path"));

            //// Set created path as Env Variable path.
            string environmentVariablePath = String.Join(";", pathList);
            Logger.DebugFormat("EnvironmentVariablePath = '{0}'", environmentVariablePath);
            // Process scope only, so the change lasts for this process and is not stored for the
            // user or machine.
            Environment.SetEnvironmentVariable("Path", environmentVariablePath, EnvironmentVariableTarget.Process);
        }
    }
}
