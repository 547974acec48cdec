/*
 * Serves this handler's settings from a static dictionary that is loaded lazily on first access
 * and replaced on refresh. The typed properties read fixed keys from it. Only SearchScope and
 * LoggingLevel fall back to a default on bad input; the other properties return whatever the
 * dictionary indexer gives.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Users.Authentication.Novell
{
    internal class HandlerSettings
    {
        /// <summary>
        /// Shared by every caller in the process. It stays null until the first AppSettings access
        /// or an explicit FillSettings call.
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

        public static void FillSettings()
        {
            // Replaces the whole dictionary at once, so readers see either the old set or the new
            // set of values.
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Users.Authentication.Novell");
        }

        public static void RefreshAppSettings()
        {
            // The level is captured before reloading so that ChangeLoggingLevel gets both the old
            // and the new value. Reading it also loads the settings if they were not loaded yet.
            LoggingLevel current = LoggingLevel;
            if (_settings == null)
            {
                return;
            }

            FillSettings();

            XmlFunctions.ChangeLoggingLevel(current, LoggingLevel, "logging.config", "");
        }

        public static string NovellHost
        {
            get { return AppSettings["NOVELLHOST"]; }
        }

        public static string NovellPort
        {
            get { return AppSettings["NOVELLPORT"]; }
        }

        public static string LoginDn
        {
            get { return AppSettings["LOGINDN"]; }
        }

        public static string ObjectUniqueId
        {
            get { return AppSettings["NOVELLOBJECTUNIQUEID"]; }
        }

        public static int SearchScope
        {
            get
            {
                int retVal;
                if (!int.TryParse(AppSettings["SEARCHSCOPE"], out retVal))
                {
                    // Used when the stored value is null, empty or non-numeric. For example, "abc"
                    // gives 2, while "1" gives 1.
                    retVal = 2; //defaultValue
                }
                return retVal;
            }
        }

        public static string UserQueryTemplate
        {
            get { return AppSettings["USERQUERYTEMPLATE"]; }
        }

        internal static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel retVal = default(LoggingLevel);
                try
                {
                    // A missing key or a non-numeric value throws, and the empty catch turns that
                    // into default(LoggingLevel), the enum's zero value.
                    retVal = (LoggingLevel) Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch
                {
                }
                return retVal;
            }
        }
    }
}
