/*
 * Holds the handler's configuration in static fields: a key/value dictionary loaded on first use
 * for this handler's name, and the style configuration parsed from the XML stored under
 * STYLECONFIGURATION. Typed properties read single keys with fallbacks, while StyleSettings and
 * StyleSetting carry the parsed fonts, colours and header types that FetchThemeDetailHandler
 * applies to theme HTML. RefreshAppSettings drops the cached styles and reloads the dictionary.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using System;
using System.Collections.Generic;
using System.Xml;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Themes.Cdr
{   public static class HandlerSettings
    {
        /// <summary>
        /// Null until the first read of AppSettings or a call to FillSettings.
        /// </summary>
        private static IDictionary<string, string> _settings;

        private static StyleSettings _styleSettings;

        public static IDictionary<string, string> AppSettings
        {
            get
            {
                if (_settings == null)
                    FillSettings();
                return _settings;
            }
        }

        /// <summary>
        /// A failed key lookup is wrapped in a BusinessException with code CE15045.
        /// </summary>
        internal static string SourceConfiguration
        {
            get
            {
                var source = string.Empty;
                try
                {
                    source = AppSettings["SOURCECONFIGURATION"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15045", ex);
                }
                return source;
            }
        }

        public static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Themes.Cdr");
        }

        /// <summary>
        /// The style cache is cleared first so the next StyleSettings read parses the XML again.
        /// Reading LoggingLevel goes through AppSettings, which loads the settings if they were not
        /// loaded yet; the old level is then passed with the reloaded one to update logging.config.
        /// </summary>
        public static void RefreshAppSettings()
        {
            _styleSettings = null;

            var oldLoggingLevel = LoggingLevel;

            if (_settings == null)
                return;

            FillSettings();

            XmlFunctions.ChangeLoggingLevel(oldLoggingLevel, LoggingLevel, "logging.config", "");
        }

        internal static int ResultPerResponse
        {
            get
            {
                // 20 is used when the key is missing or not an integer.
                int result = 20;
                try
                {
                    result = Int32.Parse(AppSettings["RESULTPERRESPONSE"]);
                }
                catch (Exception)
                {
                }
                return result;
            }
        }

        internal static StyleSettings StyleSettings
        {
            get
            {
                // The key is read on every access, so a missing key throws even when styles are
                // cached; the XML is parsed only when the cache is empty.
                string xmlStyleSettings = AppSettings["STYLECONFIGURATION"];

                if (_styleSettings == null)
                {
                    _styleSettings = new StyleSettings(xmlStyleSettings);
                }
                return _styleSettings;
            }
        }
        internal static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel result = 0;
                try
                {
                    // 0 is used when the key is missing or not numeric, and a null value also
                    // converts to 0; the number is cast without checking that it names a defined
                    // level.
                    result = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch (Exception)
                {
                }
                return result;
            }
        }
    }

    internal class StyleSettings
    {

        internal bool IsEnabled { get; set; }

        internal List<StyleSetting> Styles { get; set; }

        /// <summary>
        /// Expects XML such as &lt;Styles IsEnabled="true"&gt;&lt;Style Name="HeaderContentStyle"
        /// FontSize="16px" HeaderType="h2"/&gt;&lt;/Styles&gt;. IsEnabled stays false unless the
        /// root attribute parses as true, and Styles stays null when the input is empty, invalid or
        /// has no Style elements. Errors are swallowed, so a failure part-way can leave a partly
        /// filled list.
        /// </summary>
        internal StyleSettings(string xmlStyleSettings)
        {

            if (!string.IsNullOrEmpty(xmlStyleSettings))
            {
                try
                {
                    XmlDocument xmlDocument = new XmlDocument();
                    xmlDocument.LoadXml(xmlStyleSettings);
                    XmlNode xmlStyles = xmlDocument.SelectSingleNode("Styles");
                    if (xmlStyles != null && xmlStyles.Attributes != null && xmlStyles.Attributes.Count > 0 && xmlStyles.Attributes["IsEnabled"] != null)
                    {
                        bool result = false;
                        bool.TryParse(xmlStyles.Attributes["IsEnabled"].Value, out result);
                        this.IsEnabled = result;
                    }

                    XmlNodeList xmlStyleList = xmlDocument.SelectNodes("//Style");
                    if (xmlStyleList != null && xmlStyleList.Count > 0)
                    {
                        this.Styles = new List<StyleSetting>();

                        foreach (XmlNode xmlStyle in xmlStyleList)
                        {
                            // Style elements without attributes are skipped; one with attributes
                            // but no Name gets a null StyleName.
                            if (xmlStyle.Attributes != null && xmlStyle.Attributes.Count > 0)
                            {
                                StyleSetting styleSetting = new StyleSetting();

                                if (xmlStyle.Attributes["Name"] != null)
                                {
                                    styleSetting.StyleName = xmlStyle.Attributes["Name"].Value;
                                }
                                if (xmlStyle.Attributes["FontFamily"] != null)
                                {
                                    // The FontFamily attribute fills FontName.
                                    styleSetting.FontName = xmlStyle.Attributes["FontFamily"].Value;
                                }
                                if (xmlStyle.Attributes["FontSize"] != null)
                                {
                                    styleSetting.FontSize = xmlStyle.Attributes["FontSize"].Value;
                                }
                                if (xmlStyle.Attributes["FontColor"] != null)
                                {
                                    styleSetting.FontColor = xmlStyle.Attributes["FontColor"].Value;
                                }
                                if (xmlStyle.Attributes["HeaderType"] != null)
                                {
                                    styleSetting.HeaderType = xmlStyle.Attributes["HeaderType"].Value;
                                }

                                this.Styles.Add(styleSetting);

                            }

                        }
                    }
                }
                catch (Exception)
                {

                }
            }

        }

    }
    internal class StyleSetting
    {
        internal string StyleName { get; set; }
        internal string FontName { get; set; }

        internal string FontSize { get; set; }

        internal string FontColor { get; set; }

        internal string HeaderType { get; set; }

    }
}
