/*
 * Supplies the identification service settings by reading an IConfigurationSettingManager on every
 * property access. Nothing is cached, so a changed configuration is seen on the next read. The
 * service URL must be configured. In container mode a localhost URL is rewritten to a host name
 * built from the StUF_InstanceName environment variable. Retry count and interval are read with
 * defaults 5 and 10 passed to GetUIntegerValue.
 */
using System;
using Dorneno.Integrations.Configuration;
using log4net;

namespace Dorneno.Integrations.Identification
{
    public class IdentificationServiceSettings : IIdentificationServiceSettings
    {
        public const uint DEFAULT_MAXRETRY = 5;
        public const uint DEFAULT_RETRYINTERVAL = 10;
        /// <summary>
        /// Configuration keys; each value is the exact name looked up in configuration, with its
        /// spelling as given.
        /// </summary>
        public const string INDENTIFICATIONSERVICEURL = "IndentificationServiceURL";
        public const string MAXRETRY = "MaxRetries";
        public const string RETRYINTERVAL = "RetryInterval";
        public const string INDENTIFICATIONSERVICEORGANIZATION = "IndentificationServiceOrganization";
        public const string INDENTIFICATIONSERVICEAPPLICATION = "IndentificationServiceApplication";
        public const string INDENTIFICATIONSERVICECERTIFICATE = "IndentificationServiceCertificatePath";
        public const string INDENTIFICATIONSERVICECERTIFICATEPASSWORD = "IndentificationServiceCertificatePassword";
        public const string RECEIVERAPPLICATION = "ReceiverApplication";
        public const string RECEIVERORGANIZATION = "ReceiverOrganization";
        private static readonly ILog Logger = LogManager.GetLogger(typeof(IdentificationServiceSettings));

        private IConfigurationSettingManager ConfigurationSettingManager { get; set; }

        public Uri IndentificationServiceURL
        {
            get
            {
                var url = ConfigurationSettingManager.GetStringValue(INDENTIFICATIONSERVICEURL);
                // A missing or blank URL throws here, so the error shows on first use rather than
                // when the settings object is built.
                if (string.IsNullOrWhiteSpace(url))
                    throw new Exception($"{INDENTIFICATIONSERVICEURL} is not configured.");
                // The configured URL is replaced only when container mode is on and the rewrite
                // succeeds; otherwise it is used unchanged, and new Uri throws UriFormatException
                // if it is malformed.
                if (Utility.IsContainerMode() && TryGetUrlForContainerMode(url, out var modifiedUrl))
                    url = modifiedUrl;
                return new Uri(url);
            }
        }

        /// <summary>
        /// Read as unsigned and cast to int; IdentificationProvider makes MaxRetry + 1 attempts.
        /// </summary>
        public int MaxRetry => (int)ConfigurationSettingManager.GetUIntegerValue(MAXRETRY, DEFAULT_MAXRETRY);

        /// <summary>
        /// Seconds between attempts.
        /// </summary>
        public int RetryInterval => (int)ConfigurationSettingManager.GetUIntegerValue(RETRYINTERVAL, DEFAULT_RETRYINTERVAL);

        public string ReceiverOrganization => ConfigurationSettingManager.GetStringValue(RECEIVERORGANIZATION);

        public string ReceiverApplication => ConfigurationSettingManager.GetStringValue(RECEIVERAPPLICATION);

        public string IndentificationServiceOrganization => ConfigurationSettingManager.GetStringValue(INDENTIFICATIONSERVICEORGANIZATION);

        public string IndentificationServiceCertificatePath => ConfigurationSettingManager.GetStringValue(INDENTIFICATIONSERVICECERTIFICATE);

        public string IndentificationServiceCertificatePassword => ConfigurationSettingManager.GetStringValue(INDENTIFICATIONSERVICECERTIFICATEPASSWORD);

        public string IndentificationServiceApplication => ConfigurationSettingManager.GetStringValue(INDENTIFICATIONSERVICEAPPLICATION);

        public IdentificationServiceSettings(IConfigurationSettingManager settings)
        {
            // The manager is stored as given; every property reads through it.
            ConfigurationSettingManager = settings;
        }

        /// <summary>
        /// Returns true and sets modifiedUrl only when the URL's authority is localhost and an
        /// instance name is set. Every other outcome returns false, including a parse error caught
        /// below, and the caller then keeps the configured URL.
        /// </summary>
        private bool TryGetUrlForContainerMode(string configuredUrl, out string modifiedUrl)
        {
            var success = false;
            modifiedUrl = null;
            try
            {
                Logger.Debug($"Trying to create IdentificationService URL for container mode. ConfiguredURL: '{configuredUrl}'");

                // Uri lower-cases the scheme and host; the path and query keep their case.
                var url = new Uri(configuredUrl);

                // Authority includes a non-default port, so "localhost:8080" does not match and
                // the URL is left unchanged; the comparison ignores case.
                if (!string.Equals(url.Authority, "localhost", StringComparison.InvariantCultureIgnoreCase))
                    return success;

                var instanceName = EnvironmentVariable.Get("StUF_InstanceName");
                // Without an instance name no container host can be built, so the configured URL
                // is kept.
                if (string.IsNullOrWhiteSpace(instanceName))
                {
                    Logger.Error("No instance name found in EnvironmentVariable. Failed to create IdentificationService URL.");
                    return success;
                }

                const string authorityPrefix = "stufzknreceptionservice-";
                var authority = string.Format(authorityPrefix + instanceName);
                modifiedUrl = url.AbsoluteUri.Replace("localhost", authority);

                Logger.Debug($"Modified IdentificationService URL = '{modifiedUrl}'");
                success = true;
            }
            catch (Exception ex)
            {
                // Errors are logged and turned into a false result, so the configured URL is used
                // instead.
                Logger.Error(ex);
            }

            return success;
        }
    }
}
