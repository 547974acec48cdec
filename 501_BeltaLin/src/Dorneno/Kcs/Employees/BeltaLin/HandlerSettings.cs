/*
 * Holds the handler's settings as a static dictionary loaded lazily on first access and reloaded
 * when configuration changes. The properties read single keys from it, so every reader shares the
 * same values.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Exceptions;

namespace Dorneno.Kcs.Employees.BeltaLin
{

    public class HandlerSettings
    {
        private static IDictionary<string, string> _settings;
        public static IDictionary<string, string> AppSettings
        {
            get {
                if (_settings == null)
                {
                    FillSettings();
                }
                
                return _settings;
            
            }
        }

        public static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Employees.BeltaLin");
        }

        public static void RefreshAppSettings()
        {
            // A refresh before the first load is skipped; the next AppSettings access loads fresh
            // values anyway.
            if (_settings == null)
            {
                return;
            }

            FillSettings();
        }

        public static bool IsHandlerEnabled
        {
            get {
                bool handlerEnabled;
                // A value that does not parse as true or false, ignoring case, counts as enabled.
                if( !bool.TryParse( AppSettings["HANDLERENABLED"], out handlerEnabled ) )
                {
                    handlerEnabled = true;
                }
                return handlerEnabled;               
            }
        }

        public static string EmployeePictureUrl
        {
            get {

                try
                {
                    return AppSettings["EMPLOYEEPICTUREURL"];
                }
                catch (Exception ex)
                {
                    // Any failure reading the URL is wrapped in a BusinessException carrying this
                    // code.
                    throw new BusinessException("CE15022"
                    , ex);
                }
            }
        }

        public static string ScheduleTime
        {
            get
            {                
                return AppSettings["SCHEDULETIME"];
            }
        }
    }
}
