/*
 * Builds the shared pieces the install steps need from a parameter dictionary.
 * GetCloudConfiguration reads the integration path and an optional config-file override through
 * GetParameterValue, then loads an IConfigurationSettingManager. InitializeConnectService turns
 * that configuration into a Connect entity service. Progress goes both to the log4net logger and
 * to CustomInstallLogger, whose subscribers relay it to the installer.
 */
namespace Dorneno.Integrations.ExternalData.Install
{
    using Dorneno.Integrations.Configuration;
    using Dorneno.Integrations.VelviVia;
    using log4net;
    using System;
    using System.Collections.Generic;
    using System.IO;

    internal static class InstallHelper
    {
        /// <summary>
        /// Creates instance of <see cref="IConfigurationSettingManager"/> using the cloud configuration at a prefedined location.
        /// </summary>
        /// <param name="parameters">Parameter collection, where the install location is given.</param>
        /// <returns>Instance of the cloud configuration.</returns>
        internal static IConfigurationSettingManager GetCloudConfiguration(Dictionary<string, object> parameters)
        {
            // Stays null if any step below throws, which the check after the catch turns into one
            // generic failure.
            IConfigurationSettingManager configurationSettingManager = null;

            try
            {
                _Logger.DebugFormat("Initializing cloud configuration object...");
                CustomInstallLogger.Debug($"Initializing cloud configuration object...");

                // Get the installation source path.
                string integrationPath = GetParameterValue(parameters, "INTEGRATIONPATH");

                // The integration path is required even when CONFIGFILEPATH is given, because it
                // is checked first.
                if (string.IsNullOrWhiteSpace(integrationPath))
                {
                    throw new ArgumentException(string.Format("'{0}' is not provided or not valid in parameters.", "INTEGRATIONPATH"), "INTEGRATIONPATH");
                }

                string configurationPath = GetParameterValue(parameters, "CONFIGFILEPATH");

                // A non-empty CONFIGFILEPATH overrides the default location; otherwise the path is
                // derived from the integration path.
                if (string.IsNullOrEmpty(configurationPath))
                {
                    configurationPath = Utility.GetCloudConfigurationFilePath(integrationPath);
                }

                // Covers the case where no configuration file could be located from the
                // integration path.
                if (string.IsNullOrWhiteSpace(configurationPath))
                {
                    throw new Exception("No configuration file found.");
                }
                configurationSettingManager = new ConfigurationSettingManager(configurationPath);
            }
            catch (Exception ex)
            {
                // The specific cause is only logged here; callers see the generic exception thrown
                // below.
                _Logger.Error(ex);
                CustomInstallLogger.Error(ex.ToString());
            }

            if (configurationSettingManager == null)
            {
                throw new Exception($"Failed to initialize ConfigurationSettingManager object.");
            }

           _Logger.DebugFormat("Initialized cloud configuration object successfully.");
            CustomInstallLogger.Debug($"Initialized cloud configuration object successfully.");

            return configurationSettingManager;
        }

        /// <summary>
        /// Gets the parameter value of the provided parameter name.
        /// </summary>
        /// <param name="parameters">Parameters collection.</param>
        /// <param name="parameterName">Parameter Name.</param>
        /// <returns>Parameter value.</returns>
        internal static string GetParameterValue(Dictionary<string, object> parameters, string parameterName)
        {
            // Null is returned for a null dictionary, a missing key, or a value that is not a
            // string.
            string parameterValue = null;

            try
            {
                if (parameters != null && parameters.ContainsKey(parameterName))
                {
                    // The "as" cast yields null for non-string values rather than throwing.
                    parameterValue = parameters[parameterName] as string;
                    CustomInstallLogger.Debug($"{parameterName}='{parameterValue}'");
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so callers get null and must do their own
                // checks.
                CustomInstallLogger.Error(ex.ToString());
            }

            return parameterValue;
        }

        /// <summary>
        /// Initializes the Connect service and returns the service object.
        /// </summary>
        /// <returns></returns>
        public static IConnectEntityService InitializeConnectService(IConfigurationSettingManager configurationSettingManager)
        {
            CustomInstallLogger.Debug($"Initializing Connect service object...");

            EntityServiceSetting settings = EntityServiceSetting.GetSettingsInstance(configurationSettingManager);
            CustomInstallLogger.Debug($"SystemId:'{settings.SystemId}' ConnectUrl:'{settings.ConnectUrl}'");

            // Settings are resolved from the configuration first, then handed to the shared
            // factory instance.
            IConnectEntityService connect = ConnectEntityServiceFactory.Instance.Create(settings);
            CustomInstallLogger.Debug("Successfully initialized Connect service.");

            return connect;
        }
        /// <summary>
        /// Written to alongside CustomInstallLogger, so messages reach both the log4net file and
        /// any event subscribers.
        /// </summary>
        private static readonly ILog _Logger = LogManager.GetLogger(typeof(InstallHelper));
    }
}
