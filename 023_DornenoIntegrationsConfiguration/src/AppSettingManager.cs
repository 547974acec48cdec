/*
 * Reads typed configuration values through a replaceable IConfigurationSettingManager, which is
 * created on first use. Every getter catches and logs any exception from the manager, so callers
 * get a fallback value instead of an exception. GetStringValue applies its own default rule. The
 * bool, int and uint getters pass the default down to the manager. GetFilePath builds on
 * GetStringValue and resolves relative paths against the IntegrationDirectoryPath app setting.
 */
using log4net;
using System;
using System.Configuration;
using System.IO;

namespace Dorneno.Integrations.Configuration
{
    public class AppSettingManager
    {
        #region Properties & Lazy initialization of configurationSettingManager

        /// <summary>
        /// Shared by every static getter. Assigning it replaces the source for all later reads.
        /// Assigning null makes the next read create a new ConfigurationSettingManager.
        /// </summary>
        private static IConfigurationSettingManager configurationSettingManager;

        public static IConfigurationSettingManager ConfigurationSettingManager
        {
            get { return configurationSettingManager ?? (configurationSettingManager = new ConfigurationSettingManager()); }
            set { configurationSettingManager = value; }
        }

        #endregion

        private readonly static ILog Logger = LogManager.GetLogger(typeof(AppSettingManager));

        public static string GetStringValue(string key)
        {
            return GetStringValue(key, null);
        }

        /// <summary>
        /// The default is used only when it is non-empty and the retrieved value is null or
        /// whitespace. For example, a stored "  " with default "x" gives "x". With a null default,
        /// a stored "  " is returned as is, and a thrown exception returns string.Empty.
        /// </summary>
        public static string GetStringValue(string key, string defaultValue)
        {
            string valueReturned = string.Empty;

            try
            {
                valueReturned = ConfigurationSettingManager.GetStringValue(key);
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Failed to retrieve value for Key='{0}'{1}Error:{2}", key, Environment.NewLine, ex);
            }

            // if fail to get the value, return default value
            if (!string.IsNullOrEmpty(defaultValue) && string.IsNullOrWhiteSpace(valueReturned))
            {
                valueReturned = defaultValue;
            }

            Logger.DebugFormat("ValueReturned={0}", valueReturned);
            return valueReturned;
        }

        public static bool GetBoolValue(string key)
        {
            return GetBoolValue(key, null);
        }

        /// <summary>
        /// The default goes to the manager, which applies it. If the call throws, the error is
        /// logged and false is returned, whatever defaultValue holds.
        /// </summary>
        public static bool GetBoolValue(string key, bool? defaultValue)
        {
            bool valueReturned = false;
            try
            {
                valueReturned = ConfigurationSettingManager.GetBoolValue(key, defaultValue);

                if (defaultValue.HasValue)
                {
                    Logger.DebugFormat("Key='{0}' DefaultValue='{1}' ConfiguredValue='{2}'", key, defaultValue.Value,
                        valueReturned);
                }
                else
                {
                    Logger.DebugFormat("Key='{0}' DefaultValue='{1}' ConfiguredValue='{2}'", key, "Unspecified", valueReturned);
                }
                Logger.DebugFormat("ConfiguredValue={0}", valueReturned);
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Failed to retrieve value for Key='{0}'{1}Error:{2}", key, Environment.NewLine, ex);
            }

            Logger.DebugFormat("ValueReturned={0}", valueReturned);
            return valueReturned;
        }

        public static int GetIntegerValue(string key)
        {
            return GetIntegerValue(key, null);
        }

        /// <summary>
        /// On an exception the result is 0, not defaultValue, because the default is applied only
        /// inside the manager call.
        /// </summary>
        public static int GetIntegerValue(string key, int? defaultValue)
        {
            int valueReturned = 0;
            try
            {
                valueReturned = ConfigurationSettingManager.GetIntegerValue(key, defaultValue);
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Failed to retrieve value for Key='{0}'{1}Error:{2}", key, Environment.NewLine, ex);
            }

            Logger.DebugFormat("ValueReturned={0}", valueReturned);
            return valueReturned;
        }

        public static uint GetUIntegerValue(string key)
        {
            return GetUIntegerValue(key, null);
        }

        /// <summary>
        /// Same shape as GetIntegerValue: on an exception the logged result is 0, whatever
        /// defaultValue holds.
        /// </summary>
        public static uint GetUIntegerValue(string key, uint? defaultValue)
        {
            uint valueReturned = 0;
            try
            {
                valueReturned = ConfigurationSettingManager.GetUIntegerValue(key, defaultValue);
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Failed to retrieve value for Key='{0}'{1}Error:{2}", key, Environment.NewLine, ex);
            }

            Logger.DebugFormat("ValueReturned={0}", valueReturned);
            return valueReturned;
        }

        public static string GetFilePath(string key)
        {
            return GetFilePath(key, null);
        }

        /// <summary>
        /// The value comes through GetStringValue, so its default rule applies first. Leading
        /// backslashes are then trimmed: "\\Logs\\a.txt" becomes "Logs\\a.txt", is not rooted, and
        /// with IntegrationDirectoryPath "C:\\Int" yields "C:\\Int\\Logs\\a.txt". A UNC path
        /// "\\\\srv\\share" also loses its backslashes and is treated as relative.
        /// </summary>
        public static string GetFilePath(string key, string defaultValue)
        {
            string valueReturned = string.Empty;
            try
            {
                // if the value is relative path then find path based on IntegrationDirectoryPath
                string filePath = (GetStringValue(key, defaultValue) ?? string.Empty).TrimStart('\\');
                if (string.IsNullOrWhiteSpace(filePath))
                {
                    valueReturned = string.Empty;
                }
                else if (Path.IsPathRooted(filePath))
                {
                    valueReturned = filePath;
                }
                else
                {
                    // Read straight from the application config, not through
                    // ConfigurationSettingManager. If the setting is absent, Path.Combine throws
                    // on the null, and the catch returns string.Empty.
                    string integrationPath = ConfigurationManager.AppSettings["IntegrationDirectoryPath"];
                    Logger.DebugFormat("integrationPath='{0}", integrationPath);

                    valueReturned = Path.Combine(integrationPath, filePath);
                }
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Failed to retrieve value for Key='{0}'{1}Error:{2}", key, Environment.NewLine, ex);
            }

            Logger.DebugFormat("ValueReturned={0}", valueReturned);
            return valueReturned;
        }
    }
}
