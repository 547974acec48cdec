/*
 * Loads and caches this handler's configuration. It reads the raw key/value settings for the
 * handler's object source and builds a HandlerSetting list from them. FillSettings fills all three
 * caches at once: the raw dictionary, the setting list and the setting used for new additions.
 * Each lazy property calls it when its own cache is null. Typed properties read single keys from
 * the dictionary, with defaults for some bad values. RefreshAppSettings reloads everything and
 * pushes the new logging options out to the logging configuration files.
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

namespace Dorneno.Kcs.Cases.StUF
{
    /// <summary>
    /// setting manager
    /// add setting member to retrieve settings defined in handler setting element in configuration json
    /// </summary>
    class SettingManager
    {
        /// <summary>
        /// static member, cache the setting value after first retrive setting process
        /// setting should not be changed during runtime session
        /// </summary>
        static IDictionary<string, string> _settings;

        /// <summary>
        /// The setting used for add operations. It is the last XML entry that allows adding new
        /// document cases, or a default HandlerSetting when no entry allows it.
        /// </summary>
        static HandlerSetting _newHandlerSetting;

        /// <summary>
        /// All configured settings in configuration order. GetHandlerSettings searches this list by
        /// object source.
        /// </summary>
        static List<HandlerSetting> _handlerSettings;

        private static ILog _logger = LogManager.GetLogger(typeof(SettingManager));

        //const
        const string OBJECT_SOURCE = "Dorneno.Kcs.Cases.StUF";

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
        /// Batch size for response messages. Any exception from the key lookup or from int.Parse
        /// leaves the default, so a value such as "abc" gives 20.
        /// </summary>
        internal static int ResultPerResponse
        {
            get
            {
                var resultPerResponse = 20;
                try
                {
                    resultPerResponse = int.Parse(AppSettings["RESULTPERRESPONSE"]);
                }
                catch
                {
                }                
                return resultPerResponse;
            }
        }

        /// <summary>
        /// Text that bool.TryParse rejects, such as "yes", gives false.
        /// </summary>
        internal static bool CanPerformAddOperation
        {
            get
            {
                bool boolValue;
                if (!bool.TryParse(AppSettings["IAMRESPONSIBLEFORADDOPERATION"], out boolValue))
                {
                    boolValue = false;
                }
                return boolValue;
            }
        }

        internal static string BSNPrefixRelatedSearch
        {
            get
            {
                return AppSettings["BSNPREFIXRELATEDSEARCH"];
            }
        }

        /// <summary>
        /// logic level from setting
        /// </summary>
        internal static LoggingLevel LoggingLevel
        {
            get
            {
                var loggingLevel = LoggingLevel.None;
                try
                {
                    // A failed lookup or conversion leaves LoggingLevel.None; the number is cast
                    // to the enum without a range check.
                    loggingLevel = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch
                { 
                }  
                return loggingLevel;
            }
        }

        /// <summary>
        /// enable logging the stuf message
        /// </summary>
        internal static bool EnableStUFMessageLogging
        {
            get
            {
                bool boolValue;
                if (!bool.TryParse(AppSettings["ENABLESTUFMESSAGELOGGING"], out boolValue))
                {
                    boolValue = false;
                }
                return boolValue;
            }
        }

        /// <summary>
        /// app setting call path to log the xml message to file
        /// </summary>
        internal static string StUFMessageLoggingPath
        {
            get
            {
                return AppSettings["STUFMESSAGELOGGINGPATH"];
            }
        }

        /// <summary>
        /// fill setting value, from database
        /// </summary>
        public static void FillSettings()
        {
            // Any failure in reading the settings or parsing the XML is wrapped in a
            // BusinessException with code "CE15061" and rethrown.
            try
            {
                _settings = ConfigurationSettings.GetSettingsForHandler(OBJECT_SOURCE);

                // When the "CONFIGURECASESTUF" setting holds XML with Case nodes, each node
                // becomes its own HandlerSetting. Otherwise a single setting is loaded from the
                // root key/value settings.
                var caseList = GetCaseSettings();
                if (caseList != null && caseList.Count > 0)
                {
                    _logger.DebugFormat("Load setting from XML, found {0} settings", caseList.Count);
                    var handlerSettings = new List<HandlerSetting>();
                    var newHandlerSetting = new HandlerSetting();
                    foreach (XmlNode node in caseList)
                    {
                        var handlerSetting = new HandlerSetting();
                        // Each node gets its position in the list as an index, so three nodes get
                        // 0, 1 and 2.
                        handlerSetting.LoadFromXml(node, handlerSettings.Count, OBJECT_SOURCE);
                        if (handlerSetting.AllowToAddNewDocumentCase)
                        {
                            newHandlerSetting = handlerSetting;
                        }
                        handlerSettings.Add(handlerSetting);
                    }
                    // Both caches are assigned only after the loop, so a node that fails to load
                    // leaves the previous lists in place.
                    _newHandlerSetting = newHandlerSetting;
                    _handlerSettings = handlerSettings;
                }
                else
                {
                    _logger.Debug("Load setting from root");
                    var newHandlerSetting = new HandlerSetting();
                    newHandlerSetting.LoadFromSetting(_settings, OBJECT_SOURCE);
                    _newHandlerSetting = newHandlerSetting;
                    _handlerSettings = new List<HandlerSetting> { newHandlerSetting };
                }
            }
            catch (Exception exception)
            {
                throw new BusinessException("CE15061", exception);
            }
        }

        internal static void RefreshAppSettings()
        {
            // Reads the old level before reloading so that ChangeLoggingLevel receives both the
            // old and the new value.
            var oldLoggingLevel = LoggingLevel;
            // Refreshing does nothing when the raw dictionary is null.
            if (_settings == null)
            {
                return;
            }
            FillSettings();
            XmlFunctions.ChangeLoggingLevel(oldLoggingLevel, LoggingLevel, "logging.config", "");
            XmlFunctions.EnableXmllogging(EnableStUFMessageLogging, StUFMessageLoggingPath, "Dorneno.Kcs.Cases.StUF.exe.config");
        }

        /// <summary>
        /// Returns null when the key is missing or empty. Otherwise it returns the Case elements
        /// under the root Cases element; malformed XML throws from LoadXml.
        /// </summary>
        static XmlNodeList GetCaseSettings()
        {
            XmlNodeList xmlNodeList = null;
            if (_settings != null && _settings.ContainsKey("CONFIGURECASESTUF") && !string.IsNullOrEmpty(_settings["CONFIGURECASESTUF"]))
            {
                var xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(_settings["CONFIGURECASESTUF"]);
                xmlNodeList = xmlDoc.SelectNodes("Cases/Case");
            }
            return xmlNodeList;
        }

        /// <summary>
        /// The comparison is exact and case-sensitive; FirstOrDefault gives null when no setting
        /// matches.
        /// </summary>
        internal static HandlerSetting GetHandlerSettings(string objectSource)
        {
            return HandlerSettings.FirstOrDefault(h => h.ObjectSource == objectSource);
        }
    }
}
