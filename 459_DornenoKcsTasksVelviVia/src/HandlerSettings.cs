/*
 * Gives the task handlers typed access to this handler's stored configuration, loaded into a
 * static dictionary on first use and replaced when refreshed. Each property reads one key from
 * that dictionary. The connection values turn lookup failures into a BusinessException with code
 * CE15061, while the numeric and flag values fall back to a default. RefreshAppSettings reloads
 * only when something is already loaded, and passes the old and new logging levels on to the
 * logging configuration.
 */
using System.Collections.Generic;
using System;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Tasks.VelviVia
{
    /// <summary>
    /// Contains all the settings for the connect task handler.
    /// </summary>
    internal static class HandlerSettings
    {        
        /// <summary>
        /// Null until first access, then shared by every caller in the process.
        /// </summary>
        private static IDictionary<string, string> _settings;

        internal static IDictionary<string, string> AppSettings
        {
            get
            {
                // Lazy load: the first read fills the dictionary, and later reads reuse it until
                // FillSettings runs again.
                if (_settings == null)
                {         
                    FillSettings();            
                }
                return _settings;
            }
        }

        /// <summary>
        /// Fills the settings from the database into the _settings dictionary
        /// </summary>
        public static void FillSettings()
        {
          // Replaces the dictionary as a whole rather than updating entries in place.
          _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Tasks.VelviVia");
        }
        

        /// <summary>
        /// Refreshes the task handler settings and logging level
        /// </summary>
        public static void RefreshAppSettings()
        {
          //Refresh the configuration settings
          if (_settings != null)
          {
            // The old level must be read before the reload, because LoggingLevel reads from the
            // dictionary that FillSettings replaces.
            LoggingLevel prevLoggingLevel = LoggingLevel;
            FillSettings();  //Creates a new dictionary again from the database.

            //Change the logging level
            XmlFunctions.ChangeLoggingLevel(prevLoggingLevel, LoggingLevel, "logging.config", "");
          }
        }

        internal static string ConnectUrl
        {
            get 
            {
                string returnValue;
                try
                {
                  returnValue = AppSettings["CONNECTURL"];
                  // An empty value counts as missing. The exception thrown here is caught by the
                  // catch below and wrapped again, so callers get a CE15061 whose inner exception
                  // is another CE15061.
                  if (string.IsNullOrEmpty(returnValue))
                  {
                    throw new BusinessException("CE15061", new Exception());
                  }
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15061", ex);
                }
                return returnValue;
            }
        }

        internal static string ConnectSystemCode
        {
            get
            {
                try
                {
                    // Empty values pass through unchanged; only a failing lookup becomes CE15061.
                    return AppSettings["CONNECTSYSTEMCODE"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15061", ex);
                }
            }
        }

        internal static string ConnectPassword
        {
            get
            {
                try
                {
                    return AppSettings["CONNECTPASSWORD"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15061", ex);
                }
            }
        }

        internal static int ApplySearchRecordLimit
        {
            get
            {
                int searchRecordLimit;
                try
                {
                    // Text that isn't a whole number, such as "abc", gives 50, while a failing
                    // lookup still throws CE15061. Any parsed number, including -1, is returned as
                    // it is.
                    if (!int.TryParse(AppSettings["APPLYSEARCHRECORDLIMIT"], out searchRecordLimit))
                    {
                        searchRecordLimit = 50;
                    }
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15061", ex);
                }
                return searchRecordLimit;
            }
        }

        internal static int ResultPerResponse
        {
          get
          {
            // Any failure, whether in the lookup or the parse, keeps the default; "35" gives 35
            // and "x" gives 20.
            int returnValue = 20;
            try
            {
              returnValue = Int32.Parse(AppSettings["RESULTPERRESPONSE"]);
            }
            catch
            {
            }
            return returnValue;
          }
        }

        internal static bool EnableHttpsOffloading
        {
            get
            {
                // Never throws. Lookup failures are swallowed, and any text other than true or
                // false (in any case) gives false.
                bool returnValue = false;

                try
                {

                    if (!bool.TryParse(AppSettings["ENABLEHTTPSOFFLOADING"], out returnValue))
                    {
                        returnValue = false;
                    }
                }
                catch
                {
                }

                return returnValue;
            }
        }

        internal static string ConnectViaUrl
        {
            get
            {
                try
                {
                    return AppSettings["CONNECTVIAURL"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15061", ex);
                }
            }
        }

        /// <summary>
        /// Gets the logging level setting.
        /// </summary>
        internal static LoggingLevel LoggingLevel
        {
          get
          {
            LoggingLevel returnValue = LoggingLevel.Off;
            try
            {
              // Convert.ToInt32 turns a null value into 0, and the cast checks no range, so "3"
              // yields (LoggingLevel)3. A failing lookup or non-numeric text leaves Off.
              returnValue = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
            }
            catch
            {
            }
            return returnValue;
          }
        }
    }
}
