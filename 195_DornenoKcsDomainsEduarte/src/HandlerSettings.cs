/*
 * Lazily loads this handler's key/value settings from the configuration store, deserializes the
 * JSON domain configuration list held in the "DOMAINCONFIGURATION" entry, and exposes typed
 * accessors over the raw dictionary. AppSettings and DomainConfigurationDto call FillSettings on
 * first access, so callers never load explicitly. RefreshAppSettings reloads and then passes the
 * old and new logging level to ChangeLoggingLevel. The numeric accessors swallow parse errors and
 * fall back to fixed defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Domains.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Domains.Eduarte
{
    internal static class HandlerSettings
    {
        private static IDictionary<string, string> _settings;

        private static DomainConfigurationListDto _domainConfigurationDto;

        internal static IDictionary<string, string> AppSettings
        {
            get
            {
                // Null means the settings have not been loaded yet, or the store returned null, in
                // which case every access retries the load.
                if (_settings == null)
                    FillSettings();

                return _settings;
            }
        }

        internal static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Domains.Eduarte");
            // Deserialization runs only when entries exist. AppSettings is non-null at this point,
            // so reading it does not recurse into FillSettings, but an absent DOMAINCONFIGURATION
            // key makes the dictionary indexer throw.
            if ((_settings != null) && _settings.Any())
            {
                //Deserialize DomainConfigurationList
                _domainConfigurationDto = Deserialize<DomainConfigurationListDto>(Convert.ToString(AppSettings["DOMAINCONFIGURATION"]));
            }
        }

        /// <summary>
        /// Reloads only if settings were loaded before. The old level must be read before the reload
        /// so the change can be detected.
        /// </summary>
        internal static void RefreshAppSettings()
        {
            //In at least the IIS Host, the loglevel may be changed in the configuration, so noticed.....
            var oldLoggingLevel = LoggingLevel;

            // Reading LoggingLevel just above already goes through AppSettings, which loads the
            // settings if they were null, so this check is false only when the store itself
            // returned null.
            if (_settings != null)
            {
                FillSettings();
                //Only update the logging level...(no other changes allowed)
                Dorneno.Kcs.Core.Global.XmlFunctions.ChangeLoggingLevel(oldLoggingLevel, LoggingLevel, "logging.config", "");
            }
        }


        internal static DomainConfigurationListDto DomainConfigurationDto
        {
            get
            {
                // This field stays null when the settings are empty, so each access then calls
                // FillSettings again.
                if (_domainConfigurationDto == null)
                    FillSettings();

                return _domainConfigurationDto;
            }
        }

        internal static string ApiUrl { get { return AppSettings["APIURL"]; } }
        internal static string ApiKey { get { return AppSettings["APIKEY"]; } }

        internal static int ResultPerResponse
        {
            get
            {
                var result = 20;//Default 20
                try
                {
                    // A missing key or non-numeric text such as "abc" throws, is caught, and
                    // leaves the default of 20.
                    result = Int32.Parse(AppSettings["RESULTPERRESPONSE"]);
                }
                catch { }
                return result;
            }
        }

        internal static LoggingLevel LoggingLevel
        {
            get
            {
                var result = LoggingLevel.Off;
                try
                {
                    // A null value converts to 0; a missing key or non-numeric text throws and
                    // leaves Off. An integer outside the enum's defined values is still cast
                    // without error.
                    result = (LoggingLevel)Convert.ToInt32(AppSettings["LOGGINGLEVEL"]);
                }
                catch { }
                return result;
            }
        }

        private static T Deserialize<T>(string json)
        {
            var serializer = new Newtonsoft.Json.JsonSerializer();
            // Auto honours "$type" hints in the JSON wherever the runtime type differs from the
            // declared type.
            serializer.TypeNameHandling = Newtonsoft.Json.TypeNameHandling.Auto;
            using (var stringReader = new System.IO.StringReader(json))
            using (var jsonReader = new Newtonsoft.Json.JsonTextReader(stringReader))
                return serializer.Deserialize<T>(jsonReader);
        }
    }
}
