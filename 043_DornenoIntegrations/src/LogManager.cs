using System;
using System.Diagnostics;
using System.Xml.Linq;
using Dorneno.Integrations.Configuration;

namespace Dorneno.Integrations.Logger
{
    /// <summary>
    /// Provides methods for creating logging instances.
    /// </summary>
    public static class LogManager
    {
        /// <summary>
        /// Initializes a component for logging purposes.
        /// </summary>
        /// <param name="componentName">The name of the component.</param>
        /// <exception cref="ArgumentNullException"><paramref name="componentName"/> is null, empty or white space.</exception>
        public static void Initialize(string componentName)
        {
            // White space counts as missing, and is reported as ArgumentNullException rather than
            // ArgumentException.
            if (string.IsNullOrWhiteSpace(componentName))
            {
                throw new ArgumentNullException(nameof(componentName));
            }
            try
            {
                // Write the component name to the global context.
                GlobalContext.Source = componentName;

                // Get the instance identifier from the configuration metadata.
                // Overwrite only when not null or empty.
                string instanceId = GetConfigMetadata(Utility.GetProductDirectoryPath())?.InstanceId;
                // A blank identifier leaves any earlier InstanceId in place, so calling Initialize
                // again never clears it.
                if (!string.IsNullOrWhiteSpace(instanceId))
                {
                    GlobalContext.InstanceId = instanceId;
                }
            }
            catch (Exception exc)
            {
                // Errors after the argument check are logged instead of rethrown, so Initialize
                // never fails the caller past validation; Source is already set by then.
                EventLog.WriteEntry(typeof(LogManager).FullName, exc.Message, EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Returns null rather than throwing when the directory or config path is blank, or when
        /// loading or parsing fails; the failure is logged here so Initialize only has to handle
        /// the null.
        /// </summary>
        private static ConfigMetadata GetConfigMetadata(string productDirectoryPath)
        {
            ConfigMetadata value = null;
            try
            {
                if (!string.IsNullOrWhiteSpace(productDirectoryPath))
                {
                    string configFilePath = Utility.GetCloudConfigurationFilePath(productDirectoryPath);
                    if (!string.IsNullOrWhiteSpace(configFilePath))
                    {
                        value = new ConfigMetadata(XDocument.Load(configFilePath));
                    }
                }
            }
            catch (Exception exc)
            {
                EventLog.WriteEntry(typeof(LogManager).FullName, exc.Message, EventLogEntryType.Error);
            }
            return value;
        }
    }
}
