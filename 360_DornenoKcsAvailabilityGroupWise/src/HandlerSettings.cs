/*
 * Exposes this handler's configuration as typed static properties over a dictionary that is loaded
 * lazily by handler name. Each property reads the dictionary on every access, so values pick up a
 * reload. RefreshAppSettings reloads the dictionary and passes the old and new logging levels to
 * XmlFunctions.ChangeLoggingLevel.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Availability.GroupWise
{
    internal class HandlerSettings
    {
        private static IDictionary<string, string> _settings;

        internal static IDictionary<string, string> AppSettings
        {
            get
            {
                if (_settings == null)
                    FillSettings();

                return _settings;
            }
        }

        public static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Availability.GroupWise");
        }

        public static void RefreshAppSettings()
        {
            // Read before reloading. If no settings are loaded yet, this read loads them, so the
            // check below then finds them loaded and reloads a second time.
            var loggingLevelBefore = LoggingLevel;

            if (_settings != null)
            {
                FillSettings();

                XmlFunctions.ChangeLoggingLevel(loggingLevelBefore, LoggingLevel);
            }
        }

        internal static AvailabilityType AvailabilityType
        {
            get
            {
                int tempAvailabilityType;
                // A value that does not parse falls back to 0, which is then cast to
                // AvailabilityType.
                if (!Int32.TryParse(AppSettings["AVAILABILITYTYPE"], out tempAvailabilityType))
                {
                    tempAvailabilityType = 0;
                }

                return (AvailabilityType)Convert.ToInt32(tempAvailabilityType);
            }
        }

        internal static string Url
        {
            get { return AppSettings["GROUPWISEURL"]; }
        }

        internal static string LogOnName
        {
            get { return AppSettings["GROUPWISELOGONNAME"]; }
        }

        internal static string Password
        {
            get { return AppSettings["GROUPWISEPASSWORD"]; }
        }

        internal static int UpdateTimeInterval
        {
            get
            {
                int time;
                // A value that does not parse gives 0, because TryParse sets its output to 0 on
                // failure.
                Int32.TryParse(AppSettings["UPDATETIMEINTERVAL"], out time);
                return time;
            }
        }

        internal static int DurationTimeToFetchAvailability
        {
            get
            {
                // TryParse writes 0 when the value does not parse, so the default of 60 is set
                // again; 60 is returned too if reading the setting throws.
                int time = 60;
                try
                {
                    if (!Int32.TryParse(AppSettings["DurationTimeToFetchAvailability"], out time)) time = 60;
                }
                catch
                {
                    
                }
                return time;
            }
        }

        internal static Core.Global.LoggingLevel LoggingLevel
        {
            get
            {
                Core.Global.LoggingLevel returnLoggingLevel = default(Core.Global.LoggingLevel);
                
                try
                {
                    // Convert.ToInt32 turns a null value into 0. A value that does not parse
                    // throws, and the exception is swallowed, leaving the enum's default.
                    returnLoggingLevel = (Core.Global.LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch
                {
                    
                }
                
                return returnLoggingLevel;
            }
        }
    }
}
