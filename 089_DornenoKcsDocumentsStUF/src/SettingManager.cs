/*
 * Loads this handler's configuration and caches it in static fields: a settings dictionary, the
 * list of per-source HandlerSetting objects, and the setting used when adding new documents. The
 * first read of any of the three cached properties calls FillSettings. The typed properties read
 * from the dictionary and fall back to defaults when a value is absent or unparsable. Sources come
 * from an XML list in the CONFIGUREDOCUMENTSTUF setting when it is present; otherwise the root
 * settings form a single source. RefreshAppSettings reloads everything and pushes the logging
 * settings into the config files.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.SupportClasses.StUFZKN;
using log4net;
namespace Dorneno.Kcs.Documents.StUF
{
    internal class SettingManager
    {
        private static IDictionary<string, string> _settings;
        private static HandlerSetting _newHandlerSetting;
        private static List<HandlerSetting> _handlerSettings;
        private const string OBJECT_SOURCE = "Dorneno.Kcs.Documents.StUF";
        private static ILog _logger = LogManager.GetLogger(typeof(SettingManager));
        internal static IDictionary<string, string> AppSettings
        {
            get
            {
                if (_settings == null)
                {
                    FillSettings();
                }
                return _settings;
            }
        }
        internal static HandlerSetting NewHandlerSetting
        {
            get
            {
                if (_newHandlerSetting == null)
                {
                    FillSettings();

                }
                return _newHandlerSetting;
            }
        }
        internal static List<HandlerSetting> HandlerSettings
        {
            get
            {
                if (_handlerSettings == null)
                {
                    FillSettings();
                }
                return _handlerSettings;
            }
        }

        /// <summary>
        /// Missing or non-integer values fall back to 20; for example, "50" gives 50 and "abc"
        /// gives 20.
        /// </summary>
        internal static int ResultPerResponse
        {
            get
            {
                int result = 20;

                try
                {
                    result = int.Parse(AppSettings["RESULTPERRESPONSE"]);
                }
                catch
                {
                }
                return result;
            }
        }

        /// <summary>
        /// A missing key, or a value that is not a parsable true or false, gives false.
        /// </summary>
        internal static bool CanPerformAddOperation
        {
            get
            {
                bool result;
                string value;
                if (!AppSettings.TryGetValue("IAMRESPONSIBLEFORADDOPERATION", out value) || !bool.TryParse(value, out result))
                {
                    result = false;
                }
                return result;
            }
        }

        /// <summary>
        /// Falls back to ErrorLog when reading or converting the value fails.
        /// </summary>
        internal static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel result = LoggingLevel.ErrorLog;

                try
                {
                    result = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch
                {
                }
                return result;

            }
        }

        /// <summary>
        /// An unparsable value gives false.
        /// </summary>
        internal static bool EnableStUFMessageLogging
        {
            get
            {

                bool result;
                if (!bool.TryParse(AppSettings["ENABLESTUFMESSAGELOGGING"], out result))
                {
                    result = false;
                }
                return result;
            }
        }

        internal static string StUFMessageLoggingPath
        {
            get
            {
                return AppSettings["STUFMESSAGELOGGINGPATH"];
            }
        }
        /// <summary>
        /// The source list and the new-document setting are built in locals and assigned only at
        /// the end, so readers never see a half-filled list.
        /// </summary>
        public static void FillSettings()
        {
            try
            {
                _settings = ConfigurationSettings.GetSettingsForHandler(OBJECT_SOURCE);
                XmlNodeList documentSettings = GetDocumentSettings();
                if (documentSettings != null && documentSettings.Count > 0)
                {
                    _logger.DebugFormat("Load setting from XML, found {0} settings", documentSettings.Count);
                    var handlerSettingList = new List<HandlerSetting>();
                    var newHandlerSetting = new HandlerSetting();
                    foreach (XmlNode documentSetting in documentSettings)
                    {
                        HandlerSetting handlerSettings = new HandlerSetting();
                        // Each node gets its position as its index (0 for the first node, 1 for
                        // the second, and so on), because the count is read before the node is
                        // added.
                        handlerSettings.LoadFromXml(documentSetting, handlerSettingList.Count, OBJECT_SOURCE);
                        // When several nodes allow new documents, the last one wins; if none does,
                        // NewHandlerSetting is an empty HandlerSetting.
                        if (handlerSettings.AllowToAddNewDocumentCase)
                        {
                            newHandlerSetting = handlerSettings;
                        }
                        handlerSettingList.Add(handlerSettings);
                    }
                    _newHandlerSetting = newHandlerSetting;
                    _handlerSettings = handlerSettingList;
                    return;
                }

                _logger.Debug("Load setting from root");
                // Without an XML list, the root settings form the only source and also serve for
                // adding new documents.
                var rootHandlerSetting = new HandlerSetting();
                rootHandlerSetting.LoadFromSetting(_settings, OBJECT_SOURCE);
                _newHandlerSetting = rootHandlerSetting;
                _handlerSettings = new List<HandlerSetting> { rootHandlerSetting };
            }
            catch (Exception exception)
            {
                // Any failure, including malformed XML, surfaces as one BusinessException with the
                // original exception inside.
                throw new BusinessException("CE15061", exception);
            }
        }


        internal static void RefreshAppSettings()
        {
            // The current level is read before the reload so the logging config can be changed from
            // the old level to the new one.
            LoggingLevel previousLoggingLevel = LoggingLevel;
            // Reading LoggingLevel above already loads the settings if they were never loaded. So
            // _settings is null here only when the loader returned null or failed before assigning
            // it, and in that case nothing is refreshed.
            if (_settings == null)
            {
                return;
            }
            FillSettings();

            // Refresh App Config parameters
            XmlFunctions.ChangeLoggingLevel(previousLoggingLevel, LoggingLevel, "logging.config", "");
            // Turns message XML logging on or off in the executable's config file, using the path
            // from STUFMESSAGELOGGINGPATH.
            XmlFunctions.EnableXmllogging(EnableStUFMessageLogging, StUFMessageLoggingPath, "Dorneno.Kcs.Documents.StUF.exe.config");
        }

        /// <summary>
        /// Returns null when the setting is absent or empty. Otherwise it parses the setting and
        /// selects the Document elements under a root Documents element; for example,
        /// &lt;Documents&gt;&lt;Document/&gt;&lt;Document/&gt;&lt;/Documents&gt; gives two nodes.
        /// </summary>
        private static XmlNodeList GetDocumentSettings()
        {
            XmlNodeList nl = null;
            if (_settings != null && _settings.ContainsKey("CONFIGUREDOCUMENTSTUF") && !string.IsNullOrEmpty(_settings["CONFIGUREDOCUMENTSTUF"]))
            {
                XmlDocument document = new XmlDocument();
                // With no resolver, external entities and DTDs referenced by the XML are not
                // fetched.
                document.XmlResolver = null;
                document.LoadXml(_settings["CONFIGUREDOCUMENTSTUF"]);
                nl = document.SelectNodes("Documents/Document");
            }
            return nl;
        }

        /// <summary>
        /// Returns the first setting whose ObjectSource equals the given value exactly
        /// (case-sensitive), or null when none matches; reading HandlerSettings loads the
        /// configuration if needed.
        /// </summary>
        internal static HandlerSetting GetHandlerSettings(string objectSource)
        {
            return HandlerSettings.FirstOrDefault(h => h.ObjectSource == objectSource);
        } 
    }
}
