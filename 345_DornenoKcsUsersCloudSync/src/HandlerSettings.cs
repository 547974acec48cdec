/*
 * Keeps one process-wide, lazily loaded dictionary of this handler's settings from
 * ConfigurationSettings and exposes typed getters over it. Each getter starts from a hard-coded
 * default and keeps that default when the lookup or conversion throws. RefreshAppSettings reloads
 * the dictionary and then passes the old and new logging levels to XmlFunctions.ChangeLoggingLevel
 * for "logging.config".
 */
using System.Collections.Generic;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.Users.CloudSync
{
    internal class HandlerSettings
    {
        /// <summary>
        /// Static and shared by all callers. It stays null until the first AppSettings read or an
        /// explicit FillSettings call.
        /// </summary>
        static IDictionary<string, string> _settings;
        internal static IDictionary<string, string> AppSettings
        {
            get
            {
                if (_settings == null)
                {
                    // If GetSettingsForHandler returns null, the field stays null and every later
                    // read tries to load again.
                    FillSettings();
                }
                return _settings;
            }
        }

        public static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Users.CloudSync");
        }

        public static void RefreshAppSettings()
        {
            // Reading LoggingLevel goes through AppSettings, so a cache that was never loaded gets
            // loaded at this step. The null check below then passes unless that load returned
            // null.
            var previousLoggingLevel = LoggingLevel;
            if (_settings != null)
            {
                FillSettings();
                XmlFunctions.ChangeLoggingLevel(previousLoggingLevel, LoggingLevel, "logging.config", "");
            }
        }

        internal static string ScheduleTime
        {
            get
            {
                var scheduleTime = "19:00:00";
                try
                {
                    // Any exception from the lookup, such as one from a null dictionary, leaves
                    // "19:00:00" in place. A value that is present is returned unchecked, even
                    // when it is empty.
                    scheduleTime = AppSettings["SCHEDULETIME"];
                }
                catch (System.Exception)
                {
                    // ignored
                }

                return scheduleTime;
            }
        }

        internal static int SyncUsersInChunk
        {
            get
            {
                int chunkUserSync = 500;
                try
                {
                    // On a failed parse TryParse writes 0, so the 500 fallback is restored
                    // afterwards.
                    if (!int.TryParse(AppSettings["SYNCUSERSINCHUNK"], out chunkUserSync))
                    {
                        chunkUserSync = 500;
                    }
                }
                catch (System.Exception)
                {
                    // ignored
                }

                // Text such as "abc" gives 500. Parsable values such as "0" or "-5" are returned
                // as they are.
                return chunkUserSync;
            }
        }

        internal static LoggingLevel LoggingLevel
        {
            get
            {
                var level = global::Dorneno.Kcs.Core.Global.LoggingLevel.Off;
                try
                {
                    // The key read here is "LoggingLevel". Convert.ToInt32 turns null into 0 and
                    // throws on text that is not numeric, which leaves Off. Numbers outside the
                    // enum are cast without a range check.
                    level = (LoggingLevel)System.Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch (System.Exception)
                {
                    // ignored
                }

                return level;
            }
        }
    }
}
