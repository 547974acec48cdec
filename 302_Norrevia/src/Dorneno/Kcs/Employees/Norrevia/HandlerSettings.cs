/*
 * Holds this handler's settings as a static, lazily loaded name-to-value dictionary and exposes
 * typed accessors over it. RefreshAppSettings reloads the dictionary and pushes a changed logging
 * level into logging.config.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Employees.Norrevia
{
    internal class HandlerSettings
    {
        private static IDictionary<string, string> _settings;
        public static IDictionary<string, string> AppSettings
        {
            get
            {
                // Settings load lazily on first access and stay cached until RefreshAppSettings
                // replaces them.
                if (_settings == null)
                {
                    FillSettings();
                }
                return _settings;
            }
        }

        public static void FillSettings()
        {
            // Replaces the whole dictionary, so a caller still holding the previous AppSettings
            // reference keeps the old values.
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Employees.Norrevia");
        }

        public static void RefreshAppSettings()
        {
            // Reading the old level goes through AppSettings, which loads the settings if they are
            // not loaded yet. The null check below therefore passes whenever that load yields a
            // dictionary.
            LoggingLevel oldLoggingLevel = LoggingLevel;
            if (_settings != null)
            {
                FillSettings();

                /*  apply new logging level */
                XmlFunctions.ChangeLoggingLevel(oldLoggingLevel, LoggingLevel, "logging.config", string.Empty);
            }
        }

        public static bool IsHandlerEnabled
        {
            get
            {
                bool value;
                if (!Boolean.TryParse(AppSettings["HANDLERENABLED"], out value))
                {
                    // A value that doesn't parse as a boolean counts as enabled.
                    value = true;
                }
                return value;
            }
        }

        public static string ConnectionString
        {
            get
            {
                return AppSettings["CONNECTION.CONNECTION_STRING"];
            }
        }

        public static string ScheduleTime
        {
            get
            {
               return AppSettings["SCHEDULETIME"];
            }
        }
        internal static LoggingLevel LoggingLevel
        {
            get
            {
                // Any failure while reading or converting the value leaves LogAll; an integer
                // outside the enum's named values still casts without error.
                LoggingLevel logginglevel = LoggingLevel.LogAll;
                {
                    try
                    {
                        var loglevel = Convert.ToInt32(AppSettings["LoggingLevel"]);
                        logginglevel = (LoggingLevel)loglevel;
                    }
                    catch
                    {
                    }
                }

                return logginglevel;
            }
        }
    }
}
