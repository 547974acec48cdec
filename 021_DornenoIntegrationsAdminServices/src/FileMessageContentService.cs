/*
 * Finds, reads and purges XML message-log files that integrations write to disk, working out each
 * file's location from the integration, its module and the message log record. Get looks up a
 * MessageLog, GetFilePath uses a stored relative path or else searches a date folder (or the
 * DSO_SER layout), and the file is parsed into an XElement. The base folder comes from
 * GetMessageLogPath, which caches the result of PrivateGetMessageLogPath per integration GUID and
 * module short name. Date folders are computed through FileMessageLogger.GetFolderPath, so lookups
 * and DeleteBefore follow the same layout the logger uses. Most failures are logged and turned
 * into null, empty or false results instead of being thrown.
 */
using Dorneno.Integrations.Admin.Models;
using Dorneno.Integrations.Common.Caching;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.Log;
using log4net;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Dorneno.Integrations.Admin.Services
{
    /// <summary>
    /// FileMessageContentService
    /// </summary>
    public class FileMessageContentService : ServiceBase, IMessageContentService
    {
        /// <summary>
        /// Environment variable holding the base data folder in container mode;
        /// PrivateGetMessageLogPath appends the integration GUID to its value.
        /// </summary>
        const string ENVIRONMENTVARIABLE_INTEGRATIONDATA = "StUF_IntegrationDataPath";
        /// <summary>
        /// Prefix of the cache key; GetMessageLogPath appends the integration GUID and the module
        /// short name, so each pair gets its own cache entry.
        /// </summary>
        const string CACHEKEY_MESSAGELOGPATH = "FILEMESSAGECONTENTSRV_MESSAGELOGPATH";
        private static readonly ILog logger = LogManager.GetLogger(typeof(FileMessageContentService));

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="context"></param>
        public FileMessageContentService(ServiceContext context) : base(context)
        {

        }

        /// <summary>
        /// Delete
        /// </summary>
        /// <param name="timeStamp"></param>
        /// <returns></returns>
        public bool DeleteBefore(DateTime timeStamp)
        {
            // Stays false only if the outer block throws, for example when listing integrations
            // fails; errors for a single module or folder are logged and the method still returns
            // true.
            var result = false;

            try
            {
                // Records folders already removed in this run, so a folder reached through both
                // the request and the response path, or through several modules, is deleted only
                // once.
                List<string> deletedFolders = new List<string>();
                var integrations = Integrations.GetAll().ToList();
                foreach (var integration in integrations)
                {
                    // Modules belong to an integration when their ProductId equals the
                    // integration's IntegrationId.
                    var modules = CachedModules.Where(x => x.ProductId == integration.IntegrationId);
                    foreach (var module in modules)
                    {
                        // An error for one module, including a failing path lookup, is logged and
                        // the loop moves on to the next module.
                        try
                        {

                            logger.DebugFormat("Deleting message logs for [IntegrationId='{0}' Product='{1}' InstanceName='{2}' ModuleName='{3}']...", integration.IntegrationId, integration.Name, integration.InstanceName, module.Name);

                            var messageLogPath = GetMessageLogPath(integration, module);
                            // FileMessageLogger takes IsServer as the text "true" or "false", so
                            // the numeric flag is converted here.
                            var isServer = module.IsServer == 1 ? "true" : "false";

                            // The logger's folder for the cutoff time is built and its parent is
                            // taken, so the parent's subfolders are the per-day folders to scan.
                            var folderToDeletes = new List<string>();
                            // Get folder path for request
                            folderToDeletes.Add(Path.GetDirectoryName(GetMessageFolderPath(messageLogPath, isServer, timeStamp, MessageType.Request)));
                            // Get folder path for response
                            folderToDeletes.Add(Path.GetDirectoryName(GetMessageFolderPath(messageLogPath, isServer, timeStamp, MessageType.Response)));
                            
                            // For each path, get sub folders (year-month-day)
                            foreach (var folderToDelete in folderToDeletes)
                            {
                                // Path.GetDirectoryName can return null, and a module may never
                                // have logged anything, so null or missing folders are skipped.
                                if (!string.IsNullOrEmpty(folderToDelete) && Directory.Exists(folderToDelete))
                                {
                                    DirectoryInfo info = new DirectoryInfo(folderToDelete);
                                    // Only names of the form yyyy-MM-dd qualify; their fields are
                                    // zero-padded, so string order matches date order, and the
                                    // strict less-than keeps the cutoff day and removes only
                                    // earlier days.
                                    var folders = info.GetDirectories()
                                        .Where(x => String.Compare(x.Name, timeStamp.ToString("yyyy-MM-dd")) < 0 && Regex.IsMatch(x.Name, @"^\d{4}-\d{2}-\d{2}$"))
                                        .Select(x => x.FullName)
                                        .ToList();

                                    foreach (var folder in folders)
                                    {
                                        if (!deletedFolders.Contains(folder))
                                        {
                                            // DeleteFolder logs its own errors, so a folder that
                                            // could not be removed is still recorded and is not
                                            // tried again in this run.
                                            DeleteFolder(folder);
                                            deletedFolders.Add(folder);
                                        }
                                    }
                                }
                            }

                            logger.DebugFormat("Deleted message logs for [IntegrationId='{0}' Product='{1}' InstanceName='{2}' ModuleName='{3}']...", integration.IntegrationId, integration.Name, integration.InstanceName, module.Name);
                        }
                        catch (Exception ex)
                        {
                            logger.Error(ex);
                        }
                    }
                }

                result = true;
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// Deletes the folder recursively with all its contents; any I/O or permission error is
        /// logged and swallowed so the caller keeps going.
        /// </summary>
        private void DeleteFolder(string folderPath)
        {
            try
            {
                logger.DebugFormat("Deleting folder: {0}", folderPath);
                Directory.Delete(folderPath, true);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Get content of given message for provided sessionId
        /// </summary>
        /// <param name="sessionId"></param>
        /// <param name="messagetype"></param>
        /// <returns></returns>
        public XElement Get(string sessionId, MessageType messageType, bool includeFileContent = false)
        {
            // Takes the first MessageLog with this session id; when none exists, the overload
            // below receives null and returns null.
            var messageLog = MessageLogs.GetAll().Where(m => m.SessionId == sessionId).FirstOrDefault();
            return Get(messageLog, messageType, includeFileContent);
        }

        /// <summary>
        /// Get content of given message for provided MessageLog
        /// </summary>
        /// <param name="messageLog"></param>
        /// <param name="messageType"></param>
        /// <returns></returns>
        public XElement Get(Dorneno.Integrations.Models.MessageLog messageLog, MessageType messageType, bool includeFileContent = false)
        {
            // A null log is not treated as an error: the caller gets null and nothing is logged.
            if (messageLog == null)
                return null;

            XElement result = null;

            logger.DebugFormat("Retrieving content for SessionId:'{0}', MessageType:'{1}'", messageLog.SessionId, messageType.ToString());

            try
            {
                // GetFilePath yields an empty or null path when nothing is found; File.Exists is
                // false for those, so the exception below is raised, logged, and null is returned.
                var filePath = GetFilePath(messageLog, messageType);
                if (!File.Exists(filePath))
                    throw new Exception(string.Format("Request file: {0} does not exists", filePath));

                string fileContents = File.ReadAllText(filePath);
                // Invalid XML makes Parse throw, which is caught and also results in null.
                result = XElement.Parse(fileContents);

                // Unless the caller asks for full content, the parsed XML is passed through
                // MessageHelper.GetXmlWithoutFileContents before it is returned.
                if(!includeFileContent)
                {
                    result = MessageHelper.GetXmlWithoutFileContents(result);
                }                
            }
            catch (Exception e)
            {
                logger.Error(e);
            }

            return result;
        }

        /// <summary>
        /// Resolves the absolute file for a log: a relative path stored on the log wins; otherwise
        /// the location is rebuilt from the module's rules and the log timestamp. Returns an empty
        /// string, or null from the DSO_SER branch, when nothing is found or on any error.
        /// </summary>
        private string GetFilePath(Dorneno.Integrations.Models.MessageLog messageLog, MessageType messageType)
        {
            var filePath = string.Empty;

            try
            {
                if (messageLog == null)
                    return filePath;

                //Get Module by ModuleId
                var module = GetModuleByShortName(messageLog.ModuleId);
                // The log's ModuleId is matched against module short names; a missing module or
                // integration ends in the catch below with an empty result.
                if (module == null)
                    throw new Exception(string.Format("Could not find module for ModuleId:{0}", messageLog.ModuleId));

                //Get Integration by InstanceId
                var integration = GetIntegration(messageLog.InstanceId, false, true);
                if (integration == null)
                    throw new Exception(string.Format("Could not find integration for InstanceId:{0}", messageLog.InstanceId));

                // GetMessageLogPath can throw on configuration errors; the catch below handles
                // that as well.
                var messagePath = GetMessageLogPath(integration, module);

                //Get path for stored message.
                var relativePath = messageType == MessageType.Request ? messageLog.RequestPath : messageLog.ResponsePath;

                //Check if path exists in DB
                if (!string.IsNullOrWhiteSpace(relativePath))
                {
                    logger.Debug("Retrieved relative file path from database. path='" + relativePath + "'");

                    // Combine the base path with the relative path stored in DB.
                    filePath = Path.Combine(messagePath, relativePath);

                    logger.Debug("MessageLog file full path : '" + filePath + "'");
                }
                else
                {
                    // Without a stored path the file is searched on disk: DSO_SER uses its own
                    // folder layout, and every other module uses the date-based one.
                    var isServer = module.IsServer;
                    switch (messageLog.ModuleId)
                    {
                        // For DSO_SER a Response lookup leaves filePath empty, which the check
                        // below logs as not found.
                        case "DSO_SER":
                            // Only GBA-V requests are logged, no need to differentiate between Req/Res
                            if (messageType == MessageType.Request)
                                filePath = GetDSOMessageFile(messageLog, messagePath);
                            break;

                        default:
                            filePath = GetMessageFile(messageLog, messagePath, isServer, messageType);
                            break;
                    }
                }

                // Both empty and null count as not found, because the DSO_SER lookup can return
                // null.
                if (string.IsNullOrEmpty(filePath))
                    logger.Error(string.Format("File not found for SessionId:'{0}' MessageType:'{1}'.", messageLog.SessionId, messageType));
            }
            catch (Exception e)
            {
                logger.Error(e);
            }

            return filePath;
        }

        
        /// <summary>
        /// Returns the module's message log base folder, cached with a ten-minute sliding expiry; a
        /// null from the cache counts as a miss. Exceptions from PrivateGetMessageLogPath reach the
        /// caller, and nothing is cached in that case.
        /// </summary>
        public string GetMessageLogPath(Models.Integration integration, Module module)
        {
            var cacheKey = string.Format(CACHEKEY_MESSAGELOGPATH + "_" + integration.GUID + "_" + module.ShortName);
            var messageLogPath = CacheManager.Get<string>(cacheKey);

            if(messageLogPath == null)
            {
                messageLogPath = PrivateGetMessageLogPath(integration, module);
                CacheManager.SetWithSlidingExpiration(cacheKey, messageLogPath, TimeSpan.FromMinutes(10));
            }

            logger.Debug("MessageLog folder Path='" + messageLogPath + "'");
            return messageLogPath;
        }

        /// <summary>
        /// Chooses the base folder in priority order: an app setting named GUID + "_InstallPath",
        /// then the container data folder, then the integration's InstallPath.
        /// </summary>
        private string PrivateGetMessageLogPath(Models.Integration integration, Module module)
        {           
            // First check appsettings for "install path override"
            var appSettingInstallPath = ConfigurationManager.AppSettings[integration.GUID + "_InstallPath"]?.ToString();
            // The override is joined with the module ShortName, whereas the other two branches
            // append module.MessageLogPath.
            if (!string.IsNullOrWhiteSpace(appSettingInstallPath))
                return Path.Combine(appSettingInstallPath, module.ShortName);

            string installBasePath;
            // In container mode the base is the environment variable's value plus the integration
            // GUID; an unset variable raises ConfigurationErrorsException.
            if(Dorneno.Integrations.Configuration.Utility.IsContainerMode())
            {
                installBasePath = EnvironmentVariable.Get(ENVIRONMENTVARIABLE_INTEGRATIONDATA);
                if (string.IsNullOrEmpty(installBasePath))
                    throw new ConfigurationErrorsException($"Environment variable '{ENVIRONMENTVARIABLE_INTEGRATIONDATA}' is not configured.");

                installBasePath = Path.Combine(installBasePath, integration.GUID);
            }
            else
                installBasePath = integration.InstallPath;

            return Path.Combine(installBasePath, module.MessageLogPath);
        }

        /// <summary>
        /// Searches the date folder for the log's timestamp for any .xml file whose name contains
        /// the session id; returns empty when the folder is missing or nothing matches.
        /// </summary>
        private static string GetMessageFile(Dorneno.Integrations.Models.MessageLog messageLog, string messagePath, int isServer, MessageType messageType)
        {
            string filePath = string.Empty;

            try
            {
                //timestamp is in format YYYYMMDDHHmmssrrrr, where:
                //YYYY = Year
                //MM = Month
                //dd = Day
                //HH = Hour
                //mm = Minute
                //ss = Second
                //rrr = Millisecond

                DateTime timeStamp;
                // The TryParseExact result is not checked; if parsing fails, timeStamp holds
                // DateTime.MinValue and the folder for that value is searched.
                DateTime.TryParseExact(messageLog.TimeStamp, "yyyyMMddHHmmssffff", null, System.Globalization.DateTimeStyles.None, out timeStamp);

                var folderPath = GetMessageFolderPath(messagePath, isServer == 1 ? "true" : "false", timeStamp, messageType);

                // A folder that does not exist makes GetFiles throw DirectoryNotFoundException,
                // which is logged and gives an empty result.
                var dir = new DirectoryInfo(folderPath);

                //match any file with this session id. (Due to manual naming of following files: *_MessageValidated.xml)
                var file = dir.GetFiles("*" + messageLog.SessionId + "*.xml").FirstOrDefault();

                // When several files match, FirstOrDefault takes whichever one the directory
                // listing returns first.
                if (file != null)
                {
                    filePath = file.FullName;
                    logger.DebugFormat("MessageLog file full path : '{0}'", filePath);
                }
                else
                {
                    logger.DebugFormat("No message log file found for sessionid['{0}'] in '{1}' folder.", messageLog.SessionId, folderPath);
                }
            }
            catch (Exception e)
            {
                logger.Error(e);
            }

            return filePath;
        }

        /// <summary>
        /// Locates a DSO_SER log file through its MessageLogDetails row: UniqueId2 names the
        /// folder, and the first .xml file inside it is returned. Returns empty when the details
        /// row is missing or UniqueId2 does not have two parts, and null when the folder holds no
        /// .xml file.
        /// </summary>
        private string GetDSOMessageFile(Dorneno.Integrations.Models.MessageLog messageLog, string messagePath)
        {
            string filePath = string.Empty;

            try
            {
                var md = MessageLogDetails.GetAll().Where(m => m.MessageLogId == messageLog.Id).FirstOrDefault();
                if (md == null)
                {
                    logger.Error(string.Format("Could not find message log details entry for MessageLogId:'{0}'", messageLog.Id));
                    return filePath;                    
                }

                // UniqueId2 is of form: 'TransactionLogger_23232/ErfdienstCheck_23232'
                var values = md.UniqueId2?.Split('/');
                // Exactly two parts are required; for example
                // 'TransactionLogger_23232/ErfdienstCheck_23232' becomes the folder
                // 'TransactionLogger_23232-ErfdienstCheck_23232' under the message log path, while
                // a value with no '/' or with three parts leaves the result empty.
                if (values != null && values.Any() && values.Length == 2)
                {
                    var prefix = values[0];
                    var soapAction = values[1];

                    //Concat dso message id with '-' char
                    var concatedMessage = $"{prefix}-{soapAction}";

                    //Construct folder path using dso messages
                    var folderPath = Path.Combine(messagePath, concatedMessage);

                    //Take the first xml file in the folder
                    DirectoryInfo dir = new DirectoryInfo(folderPath);
                    // A missing folder makes GetFiles throw; the error is logged and the result
                    // stays empty.
                    var file = dir.GetFiles("*.xml")                        
                        .FirstOrDefault();

                    filePath = file?.FullName;
                    logger.Debug("MessageLog file full path : '" + filePath + "'");
                }
            }
            catch (Exception e)
            {
                logger.Error(e);
            }

            return filePath;
        }

        /// <summary>
        /// Builds the folder for a time and message type by setting up a FileMessageLogger with
        /// LogPath and IsServer and asking it for the folder, so reading and deleting share the
        /// logger's layout. Returns empty on any error.
        /// </summary>
        private static string GetMessageFolderPath(string logPath, string isServer, DateTime timestamp, MessageType messageType)
        {
            string folderPath = string.Empty;

            try
            {
                logger.DebugFormat("Constructing file path using : LogPath:{0}, Timestamp:{1} ", logPath, timestamp);

                //Instead of copying logic here, reference same class as used for message logging and use same methods
                var messageLogger = new FileMessageLogger();

                var configValues = new List<KeyValuePair<string, string>>();
                configValues.Add(new KeyValuePair<string, string>("LogPath", logPath));
                configValues.Add(new KeyValuePair<string, string>("IsServer", isServer));

                messageLogger.Initialize(configValues);
                folderPath = messageLogger.GetFolderPath(messageType, timestamp, false);

                logger.DebugFormat("MessageLog folder path : '{0}'", folderPath);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }

            return folderPath;
        }
    }
}
