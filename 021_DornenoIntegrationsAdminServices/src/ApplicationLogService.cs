/*
 * Serves log operations for integration instances: reading application log lines, reading and
 * changing the log4net root level in an instance's common configuration file, and deleting debug
 * output. Reads go through an ELK client when configuration reports container mode and through the
 * ApplicationLog table otherwise, and both read methods return null when an exception is caught.
 * Level reads and changes find the configuration file through GetConfigurationFile, which maps an
 * instance id to its install path. DeleteDebugLogs runs file cleanup, database cleanup and
 * ConnectMapping cleanup in that order, and the first two steps log their own errors so the later
 * steps still run.
 */
using Dorneno.Integrations.Admin.Models;
using Dorneno.Integrations.Admin.InstallerLib;
using Dorneno.Integrations.Base;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.Log;
using Dorneno.Integrations.Log.DB;
using log4net;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;

namespace Dorneno.Integrations.Admin.Services
{
    public class ApplicationLogService : ServiceBase
    {
        #region Fields

        /// <summary>
        /// Supplies the container-mode switch and the CustomerId setting, and is handed to the ELK
        /// client at construction.
        /// </summary>
        readonly ConfigurationService configurationService;
        /// <summary>
        /// Shared client whose Filter, CustomerId, OrderBy and QueryFields are overwritten by each
        /// GetLogsFromElk call before it queries.
        /// </summary>
        private IELKCApiClient elkApiClient;

        #endregion

        #region Constructors

        public ApplicationLogService(ServiceContext context) : base(context) 
        {
            configurationService = new ConfigurationService(context);
            elkApiClient = new ElkApiClient(configurationService);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Read log lines from database for given session id
        /// </summary>
        /// <param name="sessionId">The session id to filter log lines</param>
        /// <returns>List of log lines</returns>
        public List<ApplicationLog> GetLogsBySessionId(string sessionId)
        {
            // Stays null if the session timestamp is missing or unparseable, or if any exception
            // is caught, so callers must handle null rather than an empty list.
            List<ApplicationLog> result = null;
            
            try
            {
                if (configurationService.IsContainerMode())
                {

                    // The session's first message-log timestamp decides which day is searched; an
                    // unknown session yields null, which TryParseExact rejects, leaving the result
                    // null.
                    var strSentDate = MessageLogs.GetAll().Where(c => c.SessionId == sessionId).Select(x => x.TimeStamp).FirstOrDefault();
                    if (DateTime.TryParseExact(strSentDate, "yyyyMMddHHmmssffff", null, System.Globalization.DateTimeStyles.None, out DateTime sentDate))
                    {
                        // The window covers the whole day of the sent time: the "s" format has
                        // second precision, so the added and removed ticks vanish and a message
                        // sent at any hour gives that day's 00:00:00 as start and 23:59:59 as end.
                        var newStartDate = $"{sentDate.Date.AddTicks(1):s}";
                        var newEndDate = $"{sentDate.Date.AddDays(1).AddTicks(-1):s}";

                        logger.DebugFormat("GetLogsBySessionId start with StartDate : '{0}' and EndDate : '{1}' for sessionId : '{2}' ", newStartDate.ToString(), newEndDate.ToString(), sessionId);
                        result = GetLogsFromElk(sessionId, false, newStartDate, newEndDate);
                    }

                }
                else
                {
                    logger.DebugFormat("Retrieving log lines for [sessionId={0}]", sessionId);
                    // Outside container mode the table is filtered by session, and rows with a
                    // null or empty Message are dropped.
                    result = ApplicationLog.GetAll().Where(x => x.SessionId == sessionId && string.IsNullOrEmpty(x.Message) == false).ToList();
                }


            }
            catch (Exception e)
            {
                logger.Error(e);
            }

            return result;
        }

        /// <summary>
        /// Read log lines from database for given instance id
        /// </summary>
        /// <param name="instanceId">The instance id to filter log lines</param>
        /// <param name="startDate">The date to start filtering log lines</param>
        /// <param name="endDate">The date to end filtering log lines</param>
        /// <returns>List of log lines</returns>
        public List<ApplicationLog> GetLogsByInstanceId(string instanceId, DateTime startDate , DateTime endDate)
        {
            List<ApplicationLog> result = null;
            try
            {
                logger.DebugFormat("GetLogsByInstanceId start with StartDate : '{0}' and EndDate : '{1}' for InstanceId : '{2}' ", startDate.ToString(), endDate.ToString(), instanceId);
                try
                {
                    // Both bounds are required; if either is still DateTime.MinValue nothing is
                    // queried and null is returned.
                    if (startDate != DateTime.MinValue && endDate != DateTime.MinValue)
                    {
                        string strStartDate = startDate.ToString("yyyy-MM-dd");
                        // The end bound is moved one day forward and both dates are cut to
                        // yyyy-MM-dd, so an end date of day 10 becomes the string for day 11 and
                        // entries timestamped during day 10 stay inside the range.
                        string strEndDate = endDate.AddDays(1).ToString("yyyy-MM-dd");

                        if (configurationService.IsContainerMode())
                        {
                            logger.DebugFormat("Get application logs from elasticsearch index filter with StartDate : '{0}' and EndDate : '{1}' for InstanceId : '{2}' ", startDate.ToString(), endDate.ToString(), instanceId);
                            result = GetLogsFromElk(instanceId, true, strStartDate, strEndDate);
                        }
                        else
                        {
                            // Timestamps are compared as strings, so ordering holds only while
                            // stored values start with the same yyyy-MM-dd form; a value on the
                            // following day, such as the day-11 date plus a time, is longer than
                            // the bare day-11 string, compares greater and is left out.
                            result = ApplicationLog.GetAll().Where(m => m.InstanceId == instanceId && string.Compare(m.Timestamp, strStartDate) >= 0 && string.Compare(m.Timestamp, strEndDate) <= 0 && string.IsNullOrEmpty(m.Message) == false).ToList();
                        }
                    }
                }
                catch (Exception e)
                {
                    logger.Error(e);
                }
            }
            catch (Exception e)
            {
                logger.Error(e);
            }

            return result;
        }


        private List<ApplicationLog> GetLogsFromElk(string id, bool byInstanceId = false, string startDate = "", string endDate = "")
        {
            // The id is wrapped in backslash-escaped quotes inside the filter text, matched
            // against data.instanceid for instance lookups and against sessionId otherwise.
            if (byInstanceId)
                elkApiClient.Filter = "(data.instanceid:\\\"" + id + "\\\")";
            else
                elkApiClient.Filter = "(sessionId:\\\"" + id + "\\\")";

            // CustomerId falls back to an empty string when the setting is absent.
            elkApiClient.CustomerId = configurationService.GetStringSettingValue("CustomerId", false, "");
            elkApiClient.OrderBy = "timestamp";
            elkApiClient.QueryFields = "[\"sessionId\",\"data.instanceid\",\"level\",\"source\",\"message\",\"threadId\",\"data.logger\",\"timestamp\"]";
            // Queries every index matching logstash*, sorted by timestamp and limited to the
            // fields listed above.
            var logs = elkApiClient.GetLogs("logstash*", startDate, endDate);

            return logs;
        }

        /// <summary>
        /// Set the level for which the application will write log entries, it will read common config file and change log4net.root.level appsetting
        /// </summary>
        /// <param name="instanceId">instance Id</param>
        /// <param name="logLevel">logLevel to be set in configuration</param>
        /// <returns>True if level was set, false for failure</returns>
        public bool SetLogLevel(string instanceId, string logLevel)
        {
            logger.Debug("Change log level : start");
            bool ret = false;

            // Empty when the instance is unknown; File.Exists then fails and the method returns
            // false.
            var configFile = this.GetConfigurationFile(instanceId);

            if (File.Exists(configFile))
            {
                XmlDocument docCoreConfig = new XmlDocument();
                docCoreConfig.Load(configFile);

                // Only the value attribute of the common log4net root level node is rewritten; the
                // rest of the document is saved back as it was loaded.
                var levelAttr = docCoreConfig.DocumentElement.SelectSingleNode("/configuration/common/log4net/root/level").Attributes["value"];

                levelAttr.InnerText = logLevel;

                // Saving retries only IOExceptions whose message says another process holds the
                // file; count goes from 0 to 6 before the check count > 5 rethrows, so there are
                // seven attempts with six 2-second waits. Any other exception leaves the method.
                int count = 0;
                int noOfRetry = 5;
                do
                {
                    try
                    {
                        docCoreConfig.Save(configFile);
                        break;
                    }
                    catch (IOException fileExp)
                    {
                        if (count > noOfRetry || !fileExp.Message.ToLower().Contains("the process cannot access the file"))
                            throw;
                        count++;
                        System.Threading.Thread.Sleep(2000);
                    }
                }
                while (true);

                // Reached only after a successful save; errors before this point propagate to the
                // caller instead of producing false.
                ret = true;
            }
            else
                logger.DebugFormat("No configuration file found for InstanceID : {0}", instanceId);

           return ret;
        }


        /// <summary>
        /// Delete DEBUG logs for given instance id as below
        /// 1. Delete log files for all configure ZC and Servicebus handlers
        /// 2. Delete Application logs from database of type DEBUG 
        /// 3. Delete ConnectMappingLogs directory
        /// </summary>
        /// <param name="instanceId">instance id to delete debug logs</param>
       public void DeleteDebugLogs(string instanceId)
        {
            try
            {
                // An unknown instance throws here, so the catch below logs it and no cleanup step
                // runs.
                Models.Integration instance = this.GetIntegration(instanceId, false, true);

                if (instance == null)
                    throw new Exception(string.Format("Instance not found for InstanceId:'{0}'", instanceId)); 

                // The first two steps catch their own errors, so a failure in one still lets the
                // following steps run.
                this.DeleteLogFiles(instance);
                this.DeleteDebugApplicationLog(instance);
                this.DeleteConnectMappingLogs(instance);
              
            }
            catch (Exception debugLogsAllDeletionError)
            {
                logger.Error(debugLogsAllDeletionError);
            } 
        }       

        /// <summary>
        /// Delete debug logs from database for given instance id
        /// </summary>
        /// <param name="instance">instance to delete application DEBUG logs</param>
        private void DeleteDebugApplicationLog(Models.Integration instance)
        {
            try
            {
                logger.DebugFormat("Deleting Application logs [InstanceId:'{0}']...", instance.GUID);

                // Single quotes in the GUID text are doubled because it is placed inside a SQL
                // string literal; only rows at DEBUG level are deleted.
                string safeInstanceId = (Convert.ToString(instance.GUID) ?? string.Empty).Replace("'", "''");
                string strQuery = string.Format("Delete from ApplicationLog where InstanceId = '{0}' and Level = 'DEBUG'", safeInstanceId);

                var resultCount = ApplicationLog.ExecuteSqlCommand(strQuery);

                logger.DebugFormat("Application logs deleted successfully [InstanceId:'{0}']. Count='{1}'", instance.GUID, resultCount);
            }
            catch (Exception debugLogDeletionError)
            {
                logger.Error(debugLogDeletionError);
            }
        }


        /// <summary>
        /// Delete debug log files for each configurated components
        /// </summary>
        /// <param name="instance">instance to delete debug log files </param>
        private void DeleteLogFiles(Models.Integration instance)
        {
            try
            {
                // Component folders come from the package metadata stored with the instance, so
                // only the web applications and handlers listed there are cleaned.
                IntegrationPackage integrationPackage = IntegrationPackage.LoadByXml(instance.MetadataXml);

                //Delete sync handler log files
                foreach (var webApp in integrationPackage.MetaData.Components.WebApplications)
                {
                    // Each component keeps its logs in a Log folder under its own folder in the
                    // install path.
                    string componentLogDir = Path.Combine(instance.InstallPath, webApp.WebsiteFolder, "Log");
                    this.DeleteLogFiles(componentLogDir);
                }

                //Delete async handler log files
                foreach (var handler in integrationPackage.MetaData.Components.Handlers)
                {
                    string componentLogDir = Path.Combine(instance.InstallPath, handler.ServiceFolder, "Log");
                    this.DeleteLogFiles(componentLogDir);
                }
            }
            catch (Exception LogFileDeletionError)
            {
                logger.Error(LogFileDeletionError);
            }
        }


        /// <summary>
        /// Delete debug log files 
        /// </summary>
        /// <param name="componentLogDir">Component log directiory</param>
        private void DeleteLogFiles(string componentLogDir)
        {
            try
            {
                DirectoryInfo logDir = new DirectoryInfo(componentLogDir);
                // A missing folder is not an error; that component is skipped.
                if (!logDir.Exists) return;
                
                // Only names matching *.log.* are deleted; a file that cannot be deleted is logged
                // and the loop continues with the next one.
                foreach (var file in logDir.GetFiles("*.log.*"))
                {
                    try
                    {
                        file.Delete();
                    }
                    catch (Exception logDeleteError)
                    {
                        logger.Error(logDeleteError);
                    }
                }
            }
            catch (Exception logsFoldersReadError)
            {
                logger.Error(logsFoldersReadError);
            }
        }


        /// <summary>
        /// Delete connectMapping log files
        /// </summary>
        /// <param name="instance">instance to delete debug logs</param>
        private void DeleteConnectMappingLogs(Models.Integration instance)
        {
            logger.DebugFormat("Deleting ConnectMapping Logs..");

            //Construct ConnectMapping Logs File path
            string ConnectMappingLogsPath = Path.Combine(instance.InstallPath, "ConnectMappingLogs");
            // Only subdirectories are removed, each recursively; files placed directly in
            // ConnectMappingLogs are kept, and one failing directory does not stop the others.
            DirectoryInfo ConnectMappingLogsDirInfo = new DirectoryInfo(ConnectMappingLogsPath);
            if (ConnectMappingLogsDirInfo.Exists)
            {
                logger.DebugFormat("ConnectMapping Logs directory found.");
                var ConnectMappingLogdirs = ConnectMappingLogsDirInfo.GetDirectories();
                if (ConnectMappingLogdirs.Any())
                {

                    foreach (var dir in ConnectMappingLogdirs)
                    {
                        try
                        {
                            dir.Delete(true);
                        }
                        catch (Exception connectMappingDirDeletionError)
                        {
                            logger.Error(connectMappingDirDeletionError);
                        }
                    }
                }
            }
            // Logged whether or not the directory existed.
            logger.DebugFormat("Deleted ConnectMapping Logs successfully.");
        }

        /// <summary>
        /// Read the log level from the configuration of an instance.
        /// <param name="instanceId">Id of the instance to administer</param>
        /// <returns>Current log level of the instance</returns>
        /// </summary>
        public string GetLogLevel(string instanceId)
        {
            logger.Debug("Get log level : start");
            // Returned unchanged when the file is missing or reading fails, so an empty string
            // means the level could not be read.
            string ret = string.Empty;

            try 
	        {	        
                var configFile = this.GetConfigurationFile(instanceId);

                if (File.Exists(configFile))
                {
                    XmlDocument docCoreConfig = new XmlDocument();
                    docCoreConfig.Load(configFile);

                    var levelAttr = docCoreConfig.DocumentElement.SelectSingleNode("/configuration/common/log4net/root/level").Attributes["value"];

                    ret = levelAttr.InnerText;
                }
                else
                    logger.DebugFormat("No configuration file found for InstanceID : {0}", instanceId);
            }
	        catch (Exception exp)
	        {
                logger.Error(exp);
	        }
            return ret;
        }


        /// <summary>
        /// Internal function to get the full path to Configuration file "Admin.Components.Core.config"
        /// </summary>
        /// <param name="instanceId">instance Id</param>
        /// <returns>Full Path to configuration file "Admin.Components.Core.config", empty string if not found</returns>
        private string GetConfigurationFile(string instanceId)
        {
            string retValue = string.Empty;

            // The configuration file path is derived from the integration's InstallPath; an
            // unknown id leaves the result empty.
            var integ = this.Integrations.Get(instanceId);
            if (integ != null)
            {
                logger.DebugFormat("Get Configuration file  for {0} integration ", integ.Name);
                retValue = Configuration.Utility.GetCommonConfigurationFilePath(integ.InstallPath);
            }
            else
                logger.DebugFormat("No integration instance found with id {0} ", instanceId);

            return retValue;
        }
        #endregion

        #region Logging

        /// <summary>
        /// Static, so all instances share one log4net logger.
        /// </summary>
        static readonly ILog logger = LogManager.GetLogger(typeof(ApplicationLogService));

        #endregion
    }
}
