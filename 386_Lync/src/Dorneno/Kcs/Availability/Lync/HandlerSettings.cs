/*
 * Exposes the handler's configuration as typed static properties over one lazily loaded string
 * dictionary, fetched by namespace from ConfigurationSettings. The first property read loads the
 * dictionary, and RefreshAppSettings reloads it and passes the old and new logging levels to
 * XmlFunctions.ChangeLoggingLevel. Properties that parse their text fall back to fixed values when
 * parsing fails.
 */
#region Using Directives
using System;
using Dorneno.Kcs.Configuration;
using System.Collections.Generic;
using log4net;
using Dorneno.Kcs.Core.Global;

#endregion

namespace Dorneno.Kcs.Availability.Lync
{
    internal class HandlerSettings
    {
        /// <summary>
        /// Shared by all callers; null until the first load.
        /// </summary>
        private static IDictionary<string, string> _settings = null;

        internal static IDictionary<string, string> AppSettings
        {
            get
            {
               
                // Loads on first access only; later reads reuse the same dictionary until
                // RefreshAppSettings replaces it.
                if (_settings == null)                                          
                    FillSettings();

                return _settings;
            }
        }

        /// <summary>
        /// Fills the settings.
        /// </summary>
        public static void FillSettings()
        {
           _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Availability.Lync");                 
        }
        /// <summary>
        /// Refreshes the application settings.
        /// </summary>
        public static void RefreshAppSettings()
        {
            // Read before reloading so the old level can be compared with the new one; this read
            // goes through AppSettings, which loads the settings if none are loaded, so the branch
            // below returns only when that load left _settings null.
            LoggingLevel oldLoggingLevel = LoggingLevel;
            if (_settings == null)
            {
                return;
            }
            else
            {
                FillSettings();
                XmlFunctions.ChangeLoggingLevel(oldLoggingLevel, LoggingLevel, "logging.config", "");
            }
            
        }

        internal static bool EmployeePicture
        {
            get {
                    bool employeePicture;
                    // bool.TryParse ignores case and surrounding spaces, so "FALSE" gives false,
                    // while any text that isn't a boolean gives true.
                    if(!bool.TryParse(AppSettings["EMPLOYEEPICTURE"],out employeePicture))
                    {
                        employeePicture = true;
                    }

                    return employeePicture;
            }
        }

        internal static string UserDomain
        {
            get { return AppSettings["USERDOMAIN"]; }
        }

        internal static string UserName
        {
            get { return AppSettings["USERNAME"]; }
        }

        internal static string Password
        {
            get { return AppSettings["PASSWORD"]; }
        }

        internal static string Useruri
        {
            get { return AppSettings["USERURI"]; }
        }

        internal static string Serverfqdn
        {
            get { return AppSettings["SERVERFQDN"]; }
        }

        internal static AvailabilityType AvailabilityType
        {
            get
            {
                int availabilityType;
                if (!int.TryParse(AppSettings["AVAILABILITYTYPE"], out availabilityType))
                {
                    availabilityType = 0;
                }

                // The parsed int is cast without a range check, so a number with no matching enum
                // member is still returned as that value.
                return (AvailabilityType)Convert.ToInt32(availabilityType);

            }
        }  

        internal static int RetryTimeInterval
        {
            get
            {
                int retryTimeInterval = 60;
                // The try also covers the dictionary lookup, so any exception there yields the
                // default 60, as does text that isn't an integer.
                try
                {                    
                    int parsedInterval;
                    if (int.TryParse(AppSettings["RETRYTIMEINTERVAL"], out parsedInterval))
                        retryTimeInterval = parsedInterval;
                }
                catch { }                

                return retryTimeInterval;
            }

        }

        internal static LoggingLevel LoggingLevel
        {
            get
            {
               
                LoggingLevel loggingLevel = LoggingLevel.DEBUG;
                try
                {                   
                    // Convert.ToInt32 turns a null string into 0 and throws on non-numeric text,
                    // which the empty catch turns into DEBUG.
                    loggingLevel = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);                                                                     
                }
                catch { }

                return loggingLevel;
            }

        }
    }
}
