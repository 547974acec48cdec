/*
 * Records the life of each message exchange in the database. A request creates or refreshes the
 * MessageLog row for its session. A response or acknowledgement looks that row up, retrying, and
 * advances its status and response timestamp. The message content goes to a content service, by
 * default a FileMessageLogger, and the file path it returns, made relative to LogPath, is stored
 * as the request or response path. Initialize must run before Log, and Log logs and swallows every
 * exception.
 */
using Dorneno.Integrations.Configuration;
using System;
using Dorneno.Integrations.Common.Extensions;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using log4net;
using System.Threading;
using Dorneno.Integrations.Models;

namespace Dorneno.Integrations.Log.DB
{
    public class DatabaseMessageLogger : IMessageLogger
    {
        /// <summary>
        /// Static cache shared by all instances; filled the first time configuration supplies an
        /// InstanceId.
        /// </summary>
        private static String configInstanceId;
        /// <summary>
        /// Kept for subclasses; the same list also initializes the default content service.
        /// </summary>
        protected List<KeyValuePair<string, string>> parameters;                
        private string InstanceId { get; set; }
        private string ModuleId { get; set; }
        private string MessageLogPath { get; set; }
        protected bool IsAsynch { get; set; }
        private IDatabaseMessageLogService MessageLogService { get; set; }
        private IMessageContentService ContentLogService { get; set; }
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DatabaseMessageLogger));

        public void Initialize(List<KeyValuePair<string, string>> parameters)
        {
            Initialize(parameters,null, null);
        }

        /// <summary>
        /// A null or empty parameter list throws. An InstanceId parameter takes precedence over the
        /// configuration file.
        /// </summary>
        public void Initialize(List<KeyValuePair<string, string>> parameters, IDatabaseMessageLogService? databaseMessageService, IMessageContentService? contentLogService = null)
        {
            if ((parameters == null) || (parameters.Count == 0))
                throw new ArgumentNullException("parameters");

            this.parameters = parameters;

            InstanceId = parameters.GetParameterStringValue("InstanceId", false);
            if (string.IsNullOrWhiteSpace(InstanceId))
                InstanceId = GetInstanceIdFromConfiguration();

            ModuleId = parameters.GetParameterStringValue("ModuleId", true);
            // Asynchronous mode changes how responses and acknowledgements set the status in
            // UpdateMessage.
            IsAsynch = parameters.GetParameterBooleanValue("IsAsynch", false, false);
            MessageLogPath = parameters.GetParameterStringValue("LogPath", true);
            // Injected services are used as given; otherwise defaults are built from the admin
            // connection string and from these parameters.
            MessageLogService =(databaseMessageService == null ? DatabaseMessageLogService.GetInstance() : databaseMessageService);
            ContentLogService =(contentLogService==null ? GetContentServiceInstance(parameters) : contentLogService);
        }

        private static IMessageContentService GetContentServiceInstance(List<KeyValuePair<string, string>> parameters)
        {
            var service = new FileMessageLogger();
            service.Initialize(parameters);
            return service;
        }

        public virtual void Log(Message message)
        {
            try
            {
                if (message == null)
                    throw new ArgumentNullException("message");

                // Local time, used as the request timestamp or the response timestamp, depending
                // on the message type.
                var timeStamp = DateTime.Now.ToDornenoDateString();

                MessageLog? requestMessageLog;
                // Only Request creates or refreshes a registration; every other type must find an
                // existing one.
                if (message.Type == MessageType.Request)
                    requestMessageLog = RegisterMessage(message.SessionId, timeStamp, message.Operation);
                else
                    requestMessageLog = UpdateMessage(message.SessionId, message.Type, timeStamp);

                string? logPath = ContentLogService.LogContent(message);
                // When UpdateMessage found no row this is null, and SetMessageLogPath returns
                // without writing; the content has still been logged.
                SetMessageLogPath(requestMessageLog!, message.Type, logPath);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, ex);
            }
        }

        /// <summary>
        /// For an existing session only TimeStamp is refreshed, and Status and Operation keep their
        /// stored values. A new row starts InProgress and its Id is not set here.
        /// </summary>
        private MessageLog? RegisterMessage(string sessionId, string timeStamp, string? operation)
        {
            MessageLog? messageLog;
            var messageLogRegistration = MessageLogService.Get(sessionId);

            if (messageLogRegistration == null)
            {
                messageLog = new MessageLog()
                {
                    InstanceId = InstanceId,
                    ModuleId = ModuleId,
                    SessionId = sessionId,
                    TimeStamp = timeStamp,
                    Status = (int)MessageStatus.InProgress,
                    Operation = operation!
                };
                MessageLogService.Add(messageLog);
            }
            else
            {
                messageLogRegistration.TimeStamp = timeStamp;
                MessageLogService.Update(messageLogRegistration);
                messageLog = messageLogRegistration;
            }

            return messageLog;
        }

        private MessageLog? UpdateMessage(string sessionId, MessageType type, string timeStamp)
        {
            var messageLogRegistration = MessageLogService.Get(sessionId);
            // Allows at most three lookups, one second apart, blocking the calling thread for up
            // to about two seconds when the request row is not yet there.
            var retryCount = 1;

            while (messageLogRegistration == null && retryCount <= 2)
            {
                Logger.Debug($"MessageLog for SessionId:'{sessionId}' not found. Retrying... count:'{retryCount}'");
                Thread.Sleep(1000);
                messageLogRegistration = MessageLogService.Get(sessionId);
                retryCount++;
            }

            if (messageLogRegistration == null)
            {
                Logger.Error("Failed to update MessageLog for SessionId:'" + sessionId + "'. Cause: No MessageLog registration found.");
                return null;
            }

            MessageStatus? status = null;
            // Status changes only from InProgress. A synchronous response gives Success. An
            // acknowledgement gives Acknowledged in async mode and Failed otherwise. An async
            // response leaves the status unchanged.
            if (messageLogRegistration.Status == (int)MessageStatus.InProgress)
            {
                if (type == MessageType.Response && !IsAsynch)
                    // Synchronous response is received.
                    status = MessageStatus.Success;
                else if (type == MessageType.Acknowledgement)
                    //Acknowledgement is received, it does not yet reflect the status of the message processing.
                    status = IsAsynch ? MessageStatus.Acknowledged : MessageStatus.Failed;
            }

            if (status != null)
                messageLogRegistration.Status = (int)status;

            // Set even when the status is unchanged, so the latest response or acknowledgement
            // time wins.
            messageLogRegistration.ResponseTimeStamp = timeStamp;

            MessageLogService.Update(messageLogRegistration);
            return messageLogRegistration;
        }

        private void SetMessageLogPath(MessageLog messageLog, MessageType type, string? path)
        {
            if (string.IsNullOrEmpty(path) || messageLog == null)
                return;

            // Example: with LogPath C:\logs, C:\logs\in\a.xml becomes in\a.xml; Replace removes
            // every occurrence, not only a leading one.
            string requestPath = path.Replace(this.MessageLogPath, string.Empty).TrimStart('\\');
            Logger.Debug($"Updating MessageLog path. SessionId:'{messageLog.SessionId}' Type:'{type}' Path:'{requestPath}'");
            if (type == MessageType.Request)
            {
                MessageLogService.UpdateRequestPath(messageLog.SessionId, requestPath);
                return;
            }
            // Every non-request type is stored as the response path.
            MessageLogService.UpdateResponsePath(messageLog.SessionId, requestPath);
        }

        private static string GetInstanceIdFromConfiguration()
        {
            string instanceId = configInstanceId;
            if (string.IsNullOrWhiteSpace(instanceId))
            {
                Logger.DebugFormat("Retrieving InstanceId from configuration file.");
                // Prefers the BootStraper's shared manager and creates its own only when that is
                // null.
                ConfigurationSettingManager configurationSettingManager = BootStraper.configurationSettingManager ?? new ConfigurationSettingManager();
                if (configurationSettingManager.Metadata != null && !string.IsNullOrWhiteSpace(configurationSettingManager.Metadata.InstanceId))
                    instanceId = configInstanceId = configurationSettingManager.Metadata.InstanceId;
                Logger.DebugFormat("InstanceId='{0}'", instanceId);
            }
            // Thrown when neither parameters nor configuration give an id; the failure is not
            // cached, so the next call retries.
            if (string.IsNullOrEmpty(instanceId))
                throw new ConfigurationErrorsException("Failed to find InstanceId.");
            return instanceId;
        }
    }
}
