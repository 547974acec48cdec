using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.ContactHistory.VelviVia
{
    /// <summary>
    ///  This static class contains the app settings of this application. 
    ///  The AppSettings are read from the server and overwritten by the appsettings local to this namespace  
    /// </summary>
    public static class HandlerSettings
    {
        /// <summary>
        /// The mapping between the setting name and value after overwrites are done
        /// </summary>
        private static IDictionary<string, string> _settings;

        /// <summary>
        /// Provides access to the AppSettings dictionary. If the AppSettings list is empty the dictionary will be filled before returning it.
        /// </summary>
        public static IDictionary<string, string> AppSettings
        {
            get
            {
                // The settings are fetched lazily on first access and cached until
                // RefreshAppSettings replaces them.
                if (_settings == null)
                {
                    FillSettings();
                }
                return _settings;
            }
        }

        /// <summary>
        /// Connect url
        /// </summary>
        public static string ConnectURL
        {
            get
            {
                try
                {
                    // A missing key throws KeyNotFoundException, which is wrapped in a
                    // BusinessException with code CE15061; the other string settings below do the
                    // same.
                    return AppSettings["CONNECTURL"];

                }
                catch (Exception exception)
                {
                    throw new BusinessException("CE15061", exception);
                }
            }
        }

        /// <summary>
        /// Connect systemcode
        /// </summary>
        public static string ConnectSystemCode
        {
            get
            {
                try
                {
                    return AppSettings["CONNECTSYSTEMCODE"];

                }
                catch (Exception exception)
                {
                    throw new BusinessException("CE15061", exception);
                }
            }
        }

        /// <summary>
        /// Connect password
        /// </summary>
        public static string ConnectPassword
        {
            get
            {
                try
                {
                    return AppSettings["CONNECTPASSWORD"];

                }
                catch (Exception exception)
                {
                    throw new BusinessException("CE15061", exception);
                }
            }
        }

        internal static int ResultPerResponse
        {
            get
            {

                // Falls back to 20 when the key is missing or the value is not an integer.
                int results = 20;

                try
                {
                    results = Int32.Parse(AppSettings["RESULTPERRESPONSE"]);

                }
                catch { }

                return results;
            }
        }

        internal static bool EnableHttpsOffloading
        {
            get
            {

                bool enable = false;

                try
                {
                    // An unparsable or missing value means offloading stays off.
                    if (!bool.TryParse(AppSettings["ENABLEHTTPSOFFLOADING"], out enable)) enable = false;

                }
                catch { }

                return enable;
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
                catch (Exception exception)
                {
                    throw new BusinessException("CE15061", exception);
                }
            }
        }

        internal static LoggingLevel LoggingLevel
        {
            get
            {
                // A missing or invalid value gives the enum's default (zero) value.
                LoggingLevel result = default(LoggingLevel);
                try
                {
                    result = (LoggingLevel)Convert.ToInt32(AppSettings["LOGGINGLEVEL"]);
                }
                catch
                {
                }
                return result;
            }
        }

        /// <summary>
        /// Executes a GetSettings request and stores them in a loaclmemory dictionary
        /// </summary>
        public static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler(typeof(DefaultConfigurationSettings).Namespace);
        }

        /// <summary>
        /// Executes a GetSettings request and stores them in a loaclmemory dictionary
        /// </summary>
        public static void RefreshAppSettings()
        {

            // Find current logging level.
            LoggingLevel oldLoggingLevel = LoggingLevel;

            // Nothing has been cached yet, so the next access will load fresh values anyway and no
            // log change is needed.
            if (_settings == null)
                return;

            FillSettings();

            // Check if logging level has changed after the App settings are filled and only change it if they are        
            XmlFunctions.ChangeLoggingLevel(oldLoggingLevel, LoggingLevel, "logging.config", "");

        }
    }
}
