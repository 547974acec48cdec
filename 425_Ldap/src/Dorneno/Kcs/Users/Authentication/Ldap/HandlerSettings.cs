/*
 * Caches the handler's stored settings in a static dictionary that is loaded on first access and
 * reloaded on refresh. It also exposes typed views of the logging level and the bind mode.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.Users.Authentication.Ldap
{
    internal class HandlerSettings
    {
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

        public static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Users.Authentication.Ldap");
        }

        public static void RefreshAppSettings()
        {
            // The old level is read before reloading so that ChangeLoggingLevel receives both
            // values. The refresh is skipped while nothing has been loaded yet.
            var oldLogLevel = LoggingLevel;
            if (_settings != null)
            {
                FillSettings();
                Core.Global.XmlFunctions.ChangeLoggingLevel(oldLogLevel, LoggingLevel, "logging.config", "");
            }
        }

        internal static Core.Global.LoggingLevel LoggingLevel
        {
            get
            {
                var loggingLevelNumber = default(Core.Global.LoggingLevel);
                // Any failure reading or converting the value, including a missing entry, leaves
                // the enum default.
                try
                {
                    loggingLevelNumber =
                        (Core.Global.LoggingLevel)(Convert.ToInt32(AppSettings["LoggingLevel"]));
                }
                catch { }
                return loggingLevelNumber;
            }
        }

        internal static int LdapAuthenticationType
        {
            get
            {
                int ldapAuthenticationType;
                // Unlike LoggingLevel, a non-integer value here throws a BusinessException instead
                // of falling back.
                if (!Int32.TryParse(AppSettings["LDAP_AUTHENTICATION_TYPE"],
                    out ldapAuthenticationType))
                {
                    throw new  Core.Exceptions.BusinessException("CE15039");
                }
                return ldapAuthenticationType;
            }
        }
    }
}
