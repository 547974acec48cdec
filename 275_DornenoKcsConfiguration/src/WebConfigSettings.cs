/*
 * Reads and writes single appSettings entries in the web.config under the Web folder of the
 * application install path. Each call loads the file afresh, so a value written by SetSettingValue
 * is seen by the next GetSettingValue without any cache. Keys match case-insensitively and only
 * the first match is used. Errors are logged and swallowed, so callers get an empty string or no
 * change instead of an exception.
 */
using log4net;
using System;
using System.IO;
using System.Xml;

namespace Dorneno.Kcs.Configuration
{
    public class WebConfigSettings
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(WebConfigSettings));

        /// <summary>
        /// Returns an empty string when the install path or key is empty, when the file is missing,
        /// or when no entry matches.
        /// </summary>
        public static string GetSettingValue(string key)
        {
            string settingValue = string.Empty;
            try
            {
                string filePath = Core.Global.StringFunctions.GetApplicationInstallFolderPath();
                if (!string.IsNullOrEmpty(filePath) && !string.IsNullOrEmpty(key))
                {
                    // An install folder X gives the path X\Web\web.config.
                    filePath += "\\Web\\web.config";
                    if (File.Exists(filePath) && File.Exists(filePath))
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        xmlDoc.Load(filePath);
                        xmlDoc.PreserveWhitespace = false;
                        XmlNodeList nodeList = xmlDoc.SelectNodes("/configuration/appSettings/add");
                        foreach (XmlNode node in nodeList)
                        {
                            // Key "timeout" matches an entry whose key is "TimeOut".
                            if (string.Compare(node.Attributes["key"].Value, key, StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                settingValue = node.Attributes["value"].InnerText;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
            return settingValue;
        }

        /// <summary>
        /// Only an existing entry is updated; a key with no matching entry is not added.
        /// </summary>
        public static void SetSettingValue(string key, string value)
        {
            try
            {
                string filePath = Core.Global.StringFunctions.GetApplicationInstallFolderPath();
                if (!string.IsNullOrEmpty(filePath) && !string.IsNullOrEmpty(key))
                {
                    filePath += "\\Web\\web.config";
                    if (File.Exists(filePath) && File.Exists(filePath))
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        xmlDoc.Load(filePath);
                        xmlDoc.PreserveWhitespace = false;
                        XmlNodeList nodeList = xmlDoc.SelectNodes("/configuration/appSettings/add");
                        foreach (XmlNode node in nodeList)
                        {
                            if (string.Compare(node.Attributes["key"].Value, key, StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                node.Attributes["value"].InnerText = value;
                                break;
                            }
                        }
                        // Saves even when no entry matched, so the file is rewritten with the same
                        // settings.
                        xmlDoc.Save(filePath);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }
    }
}
