/*
 * Gives the handler typed access to its stored configuration values. The dictionary from
 * ConfigurationSettings.GetSettingsForHandler is cached in one static field on first read and
 * shared by every property, and each string property is a single key lookup into it. FillSettings
 * reloads the dictionary unconditionally. RefreshAppSettings reloads it and then hands the old and
 * new logging levels, with "logging.config", to XmlFunctions.ChangeLoggingLevel.
 */
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Employees.Plek
{
    internal class HandlerSettings
    {
        /// <summary>
        /// A null value means not loaded yet. The field is shared by all callers in the process.
        /// </summary>
        private static IDictionary<string, string> _settings;

        /// <summary>
        /// Not synchronized: concurrent first reads may load the settings more than once, with the
        /// last result kept.
        /// </summary>
        internal static IDictionary<string, string> AppSettings
        {
            get
            {
                // The field is copied into a local, so the value tested for null is the one
                // returned even if the field is replaced meanwhile.
                IDictionary<string, string> settings = _settings;
                if (settings == null)
                {
                    settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Employees.Plek");
                    _settings = settings;
                }

                return settings;
            }
        }

        internal static string ApiUrl
        {
            // These getters index the dictionary directly. Under the IDictionary contract, a key
            // missing from the loaded settings throws KeyNotFoundException instead of returning
            // null.
            get { return AppSettings["APIURL"]; }
        }

        internal static string ClientId
        {
            get { return AppSettings["CLIENTID"]; }
        }
        
        internal static string ClientSecret
        {
            get { return AppSettings["CLIENTSECRET"]; }
        }

        internal static string OAuthUrl
        {
            get { return AppSettings["OAUTHURL"]; }
        }
        
        internal static string SyncFields
        {
            get { return AppSettings["SYNCFIELDS"]; }
        }

        internal static string ScheduleTime
        {
            get { return AppSettings["SCHEDULETIME"]; }
        }
        
        internal static string SFTP_Host
        {
            get { return AppSettings["SFTP_HOST"]; }
        }
        
        internal static string SFTP_Port
        {
            get { return AppSettings["SFTP_PORT"]; }
        }
        
        internal static string SFTP_UserName
        {
            get { return AppSettings["SFTP_USERNAME"]; }
        }
        
        internal static string SFTP_Password
        {
            get { return AppSettings["SFTP_PASSWORD"]; }
        }        
        
        internal static string SFTP_FolderPath
        {
            get { return AppSettings["SFTP_FOLDER_PATH"]; }
        }

        internal static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel ll = default(LoggingLevel);

                try
                {
                    // Any failure, including a missing key or a non-numeric value, is swallowed
                    // and leaves the enum's default. For example, "3" gives (LoggingLevel)3, while
                    // "abc" gives default(LoggingLevel). A null value converts to 0.
                    ll = (LoggingLevel)System.Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch
                {
                }

                return ll;
            }
        }

        internal static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Employees.Plek");
        }

        internal static void RefreshAppSettings()
        {
            // This read goes through AppSettings, which loads the dictionary when it is still
            // null. So the check below finds null only when that load failed or returned null.
            LoggingLevel oldLogLevel = LoggingLevel;

            if (_settings != null)
            {
                _settings = null;
                FillSettings();

                LoggingLevel newLogLevel = LoggingLevel;

                // The old level is read before the reload and the new one after it, so the two can
                // differ when the stored value changed.
                XmlFunctions.ChangeLoggingLevel(oldLogLevel, newLogLevel, "logging.config", "");
            }
        }
    }
}
