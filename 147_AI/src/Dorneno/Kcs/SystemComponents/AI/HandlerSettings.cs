using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.SystemComponents.Dtos;
using log4net;

namespace Dorneno.Kcs.SystemComponents.AI
{
    /// <summary>
    /// Contain the settings for the handler, so we don't have access the config files
    /// </summary>
    public static class HandlerSettings
    {
        /// <summary>
        /// Both fields are loaded lazily and together by FillSettings. They are static, so every
        /// handler instance in the process shares them.
        /// </summary>
        private static IDictionary<string, string> _settings;
        private static DCPConfigurationDto _dcpConfigurationDto;

        /// <summary>
        /// Gets the settings for the handler
        /// </summary>
        public static IDictionary<string, string> AppSettings
        {
            get
            {
                // If the store returns null, each access retries the load.
                if (_settings == null)
                {
                    FillSettings();
                }

                return _settings;
            }
        }

        /// <summary>
        /// Gets the DCP AI configuration for the handler
        /// </summary>
        public static DCPConfigurationDto DCPConfiguration
        {
            get
            {
                // Stays null when the store returns no settings, because FillSettings only parses
                // the XML when at least one setting exists.
                if (_dcpConfigurationDto == null)
                {
                    FillSettings();
                }

                return _dcpConfigurationDto;
            }
        }

        /// <summary>
        /// Fill the settings
        /// </summary>
        public static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.SystemComponents.AI");

            if (_settings != null && _settings.Any())
            {
                // Reads through AppSettings, which relies on _settings having been assigned just
                // above. A missing DCPAICONFIGURATION key throws KeyNotFoundException.
                _dcpConfigurationDto = GetDCPConfiguration(AppSettings["DCPAICONFIGURATION"]);
            }
        }

        /// <summary>
        /// Method to refresh the app settings
        /// </summary>
        public static void RefreshAppSettings()
        {
            // The old level is captured before the reload, so the logging config change can
            // compare the old level with the new one.
            var level = LoggingLevel;
            // If settings were never loaded, the refresh does nothing; the next access loads them
            // fresh.
            if (_settings == null)
            {
                return;
            }
            // The DCP configuration is not cleared. If the reload yields no settings, the previous
            // DCP configuration stays in use.
            FillSettings();
            XmlFunctions.ChangeLoggingLevel(level, LoggingLevel, "logging.config", string.Empty);
        }

        /// <summary>
        /// Gets the logging level
        /// </summary>
        public static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel logginglevel = LoggingLevel.Error;
                try
                {
                    // A missing key or a non-numeric value falls back to LoggingLevel.Error,
                    // because the exception is swallowed.
                    logginglevel = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch
                {

                }
                return logginglevel;
            }
        }

        /// <summary>
        /// Parses the DCP Configuration XML into a strongly typed DTO, extracting only the SUMMARIZE configuration details.
        /// </summary>
        /// <param name="xml">The XML string retrieved from the configuration.</param>
        /// <returns>A populated <see cref="DCPConfigurationDto"/> object representing the SUMMARIZE configuration.</returns>
        public static DCPConfigurationDto GetDCPConfiguration(string xml)
        {
            if (string.IsNullOrWhiteSpace(xml))
            {
                // Blank input is rejected before parsing. Every failure in this method surfaces as
                // BusinessException CE15045.
                throw new BusinessException("CE15045", new Exception("Configuration XML is missing or empty"));
            }
            try
            {
                var doc = new XmlDocument();
                doc.LoadXml(xml);

                // Only the first SUMMARIZE element is used. Missing attributes become empty
                // strings and are not rejected here.
                XmlNode node = doc.SelectSingleNode("//Configuration[@Name='SUMMARIZE']");
                if(node == null)
                {
                    throw new BusinessException("CE15045", new Exception($"Missing Configuration node for SUMMARIZE"));
                }
                return new DCPConfigurationDto
                {
                    _ClientId = node.Attributes["ClientId"]?.Value ?? string.Empty,
                    _ClientSecret = node.Attributes["ClientSecret"]?.Value ?? string.Empty,
                    _TokenURL = node.Attributes["TokenURL"]?.Value ?? string.Empty,
                    _APIURL = node.Attributes["APIURL"]?.Value ?? string.Empty,
                    _APIPayload = node.Attributes["APIPayload"]?.Value ?? string.Empty,
                    _Scope = node.Attributes["Scope"]?.Value ?? string.Empty,
                    _Model = node.Attributes["Model"]?.Value ?? string.Empty
                };
            }
            catch (System.Exception ex)
            {
                // This also rewraps the CE15045 thrown for a missing node, so that exception ends
                // up nested inside another one.
                throw new BusinessException("CE15045", ex);
            }
        }
    }
}
