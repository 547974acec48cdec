/*
 * Caches the handler's stored configuration in a static dictionary and exposes each setting as a
 * static property. The first read of AppSettings loads the values for Dorneno.Kcs.Employees.Delve
 * through ConfigurationSettings.GetSettingsForHandler. String properties index the dictionary
 * directly, while numeric ones parse the value and fall back to a default when parsing throws.
 * RefreshAppSettings reloads the cache and passes the old and new logging levels to
 * XmlFunctions.ChangeLoggingLevel.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using System.Collections.Generic;

namespace Dorneno.Kcs.Employees.Delve
{
    internal class HandlerSettings
    {
        /// <summary>
        /// The cache is shared by every caller in the process and stays null until FillSettings
        /// first runs.
        /// </summary>
        private static IDictionary<string, string> _settings;

		internal static IDictionary<string, string> AppSettings
		{
			get
			{
				if (_settings == null)
				{
					FillSettings();
				}
				return _settings;
			}
		}

		internal static string ApiUrl => AppSettings["APIURL"];

		internal static string ClientId => AppSettings["CLIENTID"];

		internal static string TenantId => AppSettings["TENANTID"];

		internal static string ClientSecret => AppSettings["CLIENTSECRET"];

		internal static string OAuthUrl => AppSettings["OAUTHURL"];

		internal static string ScopeUrl => AppSettings["SCOPEURL"];

		internal static string ClientCertificate => AppSettings["CLIENTCERTIFICATE"];

		internal static string ClientCertificatePassword => AppSettings["CLIENTCERTIFICATEPASSWORD"];

		internal static string SyncFields => AppSettings["SYNCFIELDS"];

		internal static string ScheduleTime => AppSettings["SCHEDULETIME"];

		internal static LoggingLevel LoggingLevel
		{
			get
			{
				LoggingLevel loggingLevel = default(LoggingLevel);
				try
				{
					loggingLevel = (LoggingLevel)System.Convert.ToInt32(AppSettings["LoggingLevel"]);
				}
				catch
				{
				}
				return loggingLevel;
			}
		}
		
		internal static int IntegrationType
		{
			get
			{
				int value = 0;
				try
				{
					value = int.Parse(AppSettings["INTEGRATIONTYPE"]);
				}
				catch
				{
				}
				return value;
			}
		}

		internal static int ResultPerResponse
		{
			get
			{
				// The value 20 is kept when the RESULTPERRESPONSE lookup throws or int.Parse
				// rejects its value.
				int value = 20;
				try
				{
					value = int.Parse(AppSettings["RESULTPERRESPONSE"]);
				}
				catch
				{
				}
				return value;
			}
		}

		internal static void FillSettings()
		{
			_settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Employees.Delve");
		}

		internal static void RefreshAppSettings()
		{
			// Read before reloading so the old level can be compared with the newly loaded one.
			LoggingLevel previousLevel = LoggingLevel;
			// Reading LoggingLevel above already loads the cache when it was empty, so this return
			// is reached only when GetSettingsForHandler produced null.
			if (_settings == null) return;
			FillSettings();
			var level = LoggingLevel;
			XmlFunctions.ChangeLoggingLevel(previousLevel, level, "logging.config", "");
		}
	}
}
