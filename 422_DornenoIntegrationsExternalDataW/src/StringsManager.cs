using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Dorneno.Integrations.ExternalData.Wcf
{
    /// <summary>
    /// Manager for localized strings
    /// </summary>
    public static class StringsManager
    {
        /// <summary>
        /// Dictionary for Strings
        /// </summary>
        private static Dictionary<string, Dictionary<string, string>> stringsDict;

        private static readonly ILog Logger = LogManager.GetLogger(typeof(StringsManager));

        /// <summary>
        /// Returns string for a given key and language.
        /// </summary>
        /// <param name="key">Key</param>
        /// <param name="language">Language</param>
        /// <param name="defaultLanguage">Default Language</param>
        /// <returns>String</returns>
        public static string GetString(string key, string language, string defaultLanguage)
        {
            var value = string.Empty;
            if(!string.IsNullOrWhiteSpace(language))
            {
                value = GetString(key, language);
            }
            if (string.IsNullOrWhiteSpace(value) && !string.IsNullOrWhiteSpace(defaultLanguage))
            {
                Logger.DebugFormat("Retrieving string for Default language...");
                value = GetString(key, defaultLanguage);
            }
            return value;
        }

        /// <summary>
        /// Returns string for a give key and language
        /// </summary>
        /// <param name="key">Unique key</param>
        /// <param name="language">Language</param>
        /// <returns>String for the key and language provided</returns>
        public static string GetString(string key, string language)
        {
            var result = string.Empty;
            Load();
            Logger.DebugFormat("Retrieving string for Key='{0}' Language='{1}'...", key, language);

            if (string.IsNullOrWhiteSpace(key))
            {
                throw new ArgumentNullException("key");
            }

            if (string.IsNullOrWhiteSpace(language))
            {
                throw new ArgumentNullException("language");
            }

            if (stringsDict.ContainsKey(key))
            {
                var langValues = stringsDict[key];
                if (langValues.ContainsKey(language))
                {
                    result = langValues[language];
                }
            }
            Logger.DebugFormat("Retrieved string = '{0}'", result);
            return result;
        }

        /// <summary>
        /// Load strings from Resource files
        /// </summary>
        private static void Load()
        {
            if (null == stringsDict)
            {
                Logger.Debug("Loading Strings...");

                stringsDict = XDocument.Load(new StringReader(Resources.Strings)).Elements("strings").Elements("string").ToDictionary(
                                    x => x.Attribute("ID").Value, 
                                    GetLanguageAttributesDict
                                    );

                Logger.Debug("Strings Loaded successfully.");

            }
        }

        /// <summary>
        /// Creates a language attribute dictionary for a given XElement
        /// </summary>
        /// <param name="ele">XElement</param>
        /// <returns>Language attribute dictionary</returns>
        private static Dictionary<string, string> GetLanguageAttributesDict(XElement ele)
        {
            return ele.Attributes().Where(x => x.Name != "ID").ToDictionary(
                    x => x.Name.LocalName, 
                    x => x.Value);
        }
    }
}
