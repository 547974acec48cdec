/*
 * Writes each message's content to a file under a configured log root, in a folder picked by
 * message direction and date, then caches the file path under a key built from type and session.
 * Initialize must run first to set the root and the server flag. Log and LogContent both go
 * through LogMessage, which builds the path with GetFilePath and GetFolderPath when the caller
 * gives none. Write errors are logged and swallowed, and the path is still returned.
 */
using System.Collections.Generic;
using System.IO;
using log4net;
using Dorneno.Integrations.Common;
using System;
using Dorneno.Integrations.Common.IO;
using Dorneno.Integrations.Common.Caching;
using Dorneno.Integrations.Common.Util;

namespace Dorneno.Integrations.Log
{
    public class FileMessageLogger : IMessageLogger, IMessageContentService
    {
        /// <summary>
        /// This provides the instance for logging for this class
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(FileMessageLogger));

        private string logPath = string.Empty;
        /// <summary>
        /// Stays true until Initialize reads the setting, and it flips which folder requests and
        /// responses go to.
        /// </summary>
        private bool isServer = true;

        /// <summary>
        /// Counted in StringBuilder characters, not bytes: 20 * 1024 * 1024 = 20,971,520.
        /// </summary>
        public const int CHUNK_STRING_LENGTH = 20 * 1024 * 1024;// 20 MB chunks

        #region Public Methods

        public void Initialize(List<KeyValuePair<string, string>> parameters)
        {
            //Getting Log Path
            this.logPath = parameters.GetParameterStringValue(ParameterConstants.LOGPATH, true);
            // The setting is optional, so a missing or unparsable value falls back to true.
            this.isServer = parameters.GetParameterBooleanValue(ParameterConstants.IS_SERVER, true, false);
        }

        public void Log(Message message)
        {
            LogMessage(message);
        }

        public string LogContent(Message message)
        {
            // The path comes back even when writing failed.
            var filePath = LogMessage(message);

            return filePath;
        }

        public string LogMessage(Message message, string filePath = null)
        {
            try
            {
                //Checking if message is null.
                if (message == null) throw new ArgumentNullException("message");

                if (string.IsNullOrEmpty(filePath))
                {
                    filePath = GetFilePath(message, DateTime.Now);
                }

                // Writes the text in slices and removes each written prefix, so no full-length
                // string is built. For example, 45M characters become two 20M writes and then a 5M
                // remainder.
                while (message.Content.Length > CHUNK_STRING_LENGTH)
                {
                    File.AppendAllText(filePath, message.Content.ToString(0, CHUNK_STRING_LENGTH));

                    message.Content.Remove(0, CHUNK_STRING_LENGTH);
                }

                File.AppendAllText(filePath, message.Content.ToString());

                // Drops the text once written, so the message no longer holds it.
                message.Content = null;

                //Adds the file path to the memory cache.
                string cacheKey = string.Format("MESSAGELOG_{0}_{1}", message.Type, message.SessionId).ToUpper();

                // The key is upper-cased, such as MESSAGELOG_REQUEST_S1. A later message with the
                // same type and session overwrites it, and the entry expires after 10 minutes
                // without access.
                CacheManager.SetWithSlidingExpiration(cacheKey, filePath, TimeSpan.FromMinutes(10));

                logger.InfoFormat("Message Logged. Type={0} FileName={1}", message.Type.ToString(), filePath);


            }
            catch (Exception ex)
            {
                // The caller only gets the path back, which is null if the message was null and no
                // path was given.
                logger.Error(ex, ex);
            }
            finally
            {
                // Runs after every call, whether or not the write succeeded.
                GCUtil.Collect();
            }

            return filePath;
        }

        public string GetFilePath(Message message, DateTime timeStamp)
        {
            return GetFilePath(message, timeStamp, true);
        }

        public string GetFilePath(Message message, DateTime timeStamp, bool createFolderIfNotExist)
        {
            string fileName = FileMessageLogger.GetFileName(message, timeStamp);

            string fileLocation = Path.Combine(GetFolderPath(message.Type, timeStamp, createFolderIfNotExist), fileName);

            return fileLocation;
        }

        public string GetFolderPath(MessageType type, DateTime timeStamp)
        {
            return GetFolderPath(type, timeStamp, true);
        }

        public string GetFolderPath(MessageType type, DateTime timeStamp, bool createIfNotExist)
        {
            string folderPath = string.Empty;

            // Types other than these three leave folderPath empty.
            switch (type)
            {
                case MessageType.Request:
                    folderPath = isServer ? "Incoming" : "Outgoing";
                    break;
                case MessageType.Response:
                case MessageType.Fault:
                    folderPath = isServer ? "Outgoing" : "Incoming";
                    break;
                default:
                    break;
            }

            // Uses one folder per day, such as Incoming\2024-01-31.
            string fileLocation = Path.Combine(this.logPath, folderPath + "\\" + timeStamp.ToString("yyyy-MM-dd"));

            if (createIfNotExist)
            {
                IOUtil.CreateDirectory(fileLocation);
            }

            return fileLocation;
        }
        #endregion

        #region Private Methods

        private static string GetFileName(Message message, DateTime timeStamp)
        {
            // For example, Operation Submit, type Request and session S1 give
            // Submit-Request-S1-<timestamp>.xml, with the time down to ten-thousandths of a
            // second.
            var fileName = message.Operation + "-" + message.Type.ToString() + "-" + message.SessionId + "-" + timeStamp.ToString("yyyyMMddHHmmssffff") + ".xml";

            // An empty SessionId leaves a doubled hyphen, so Request--2024 becomes Request-2024.
            fileName = fileName.Replace("--", "-");

            return fileName;
        }

        #endregion
    }
}
