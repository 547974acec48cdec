/*
 * Decides, as each message is logged to the database, whether the logged file content for that
 * session should be removed, and offers static helpers that update or read a session's log record.
 * Log marks certain responses and notifications as asynchronous, hands the message to the base
 * logger, and then, for synchronous responses of listed operations, queues removal of either the
 * request file or the response file. A file path is looked up in the cache by type and session id
 * first. Failing that, it comes from the database record combined with the configured log
 * location, and the path is queued on FileRemoveProcessor rather than deleted inline.
 */
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Base.WCFExtension;
using Dorneno.Integrations.Common.Caching;
using Dorneno.Integrations.Log;
using Dorneno.Integrations.Log.DB;
using Dorneno.Integrations.Models;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Dorneno.Integrations.StUFZKN.Common.FileRemover;

namespace Dorneno.Integrations.StUFZKN.Common
{
    public class StUFZKNMessageLogger : DatabaseMessageLogger
    {
        static ILog Logger = LogManager.GetLogger(typeof(StUFZKNMessageLogger));

        public override void Log(Message message)
        {
            Logger.DebugFormat("Logging message for SessionId : '{0}'", message.SessionId);
            // A response counts as asynchronous only for the Bv03Bericht operation. A notification
            // counts when the last four characters of its operation are Lk01, e.g.
            // "voegZaakdocumentToe_Lk01".
            if ((message.Type == MessageType.Response && message.Operation == "Bv03Bericht") ||
                (message.Type == MessageType.Notification && message.Operation.Substring(message.Operation.Length - 4) == "Lk01")
                )
            {
                // The check after base.Log reads this flag, so a response marked here never has
                // its file content removed by Log.
                this.IsAsynch = true;
                Logger.DebugFormat("Message Type is '{0}' and Operation is  : '{1}' so marked as Async", MessageType.Response, message.Operation);
            }

            base.Log(message);

            if (message.Type == MessageType.Response && !IsAsynch)
            {
                // Operations in the first group queue removal of the logged response file, and
                // those in the second group the logged request file. Any other operation keeps
                // both files.
                switch (message.Operation)
                {
                    case "edcLa01":
                    case "geefZaakdocumentbewerken_Di02":
                    case "geefZaakdocumentLezen_Lv01":
                        RemoveFileContent(MessageType.Response, message.SessionId);
                        break;

                    case "edcLk01":
                    case "edcLk02":
                    case "updateZaakdocument_Di02":
                    case "voegZaakdocumentToe_Lk01":
                        RemoveFileContent(MessageType.Request, message.SessionId);
                        break;
                    default:
                        break;
                }
            }
        }


        /// <summary>
        /// Updates the status of the StUF message.
        /// </summary>
        /// <param name="sessionId"></param>
        /// <param name="status"></param>
        /// <param name="removeFileContent"></param>
        public static void UpdateMessageStatus(string sessionId, MessageStatus status, bool removeFileContent = false)
        {
            try
            {
                // The status is written before any removal, so a failed update jumps to the catch
                // and no file is queued.
                var dbService = DatabaseMessageLogService.GetInstance();
                dbService.UpdateStatus(sessionId, status);

                // Only a successful status with removeFileContent set queues removal, and it is
                // always the request file, never the response.
                if (status == MessageStatus.Success && removeFileContent)
                {
                    RemoveFileContent(MessageType.Request, sessionId);
                }
            }
            catch (Exception ex)
            {
                // Every failure, including one from the status update, is logged and swallowed, so
                // callers get no signal that the update failed.
                Logger.Error(ex, ex);
            }

        }

        /// <summary>
        ///  Updates the object details of the StUF message outcome
        /// </summary>
        /// <param name="sessionId"></param>
        /// <param name="uniqueId1"></param>
        /// <param name="uniqueId2"></param>
        public static void UpdateMessageLogDetails(string sessionId, string uniqueId1, string uniqueId2)
        {
            try
            {
                var dbService = DatabaseMessageLogService.GetInstance();
                // The null-conditional call means a missing service instance skips the update
                // without error.
                dbService?.UpdateMessageDetails(sessionId, uniqueId1, uniqueId2);                
            }
            catch (Exception ex)
            {
                Logger.Error(ex, ex);
            }

        }

        /// <summary>
        /// Updates the object details of the StUF message outcome
        /// </summary>
        /// <param name="input"></param>
        /// <param name="output"></param>
        public static void UpdateMessageLogDetails(string correlationId, CaseDto input, List<CaseDto> output)
        {
            // Picks the first output case when output has entries and falls back to input
            // otherwise. For example, input A with output [B, C] records B's Number and
            // ExternalId. If the chosen object is null, nothing is written.
            var messageObj = input;
            if (output != null && output.Any())
            {
                messageObj = output.FirstOrDefault();
            }

            if (messageObj != null)
            {
                UpdateMessageLogDetails(correlationId, messageObj.Number, messageObj.ExternalId);
            }
        }

        public static void UpdateMessageLogDetails(string correlationId, DocumentDto input, List<DocumentDto> output)
        {
            // Uses the same selection as the CaseDto overload: the first output document if there
            // is one, else the input. Nothing is written when that is null.
            var messageObj = input;
            if (output != null && output.Any())
            {
                messageObj = output.FirstOrDefault();
            }

            if (messageObj != null)
            {
                UpdateMessageLogDetails(correlationId, messageObj.Number, messageObj.ExternalId);
            }
        }
        /// <summary>
        /// Gets message log detail
        /// </summary>
        /// <param name="sessionId"></param>
        /// <returns></returns>
        public static MessageLogDetail GetMessageLogDetails(string sessionId)
        {
            MessageLogDetail detail = null;
            try
            {
                // Makes two lookups: the session id finds the message record, whose Id then keys
                // the detail lookup. With no record, the detail lookup is given null.
                var messageObj = DatabaseMessageLogService.GetInstance().Get(sessionId);
                detail = DatabaseMessageLogService.GetInstance().GetMessageLogDetails(messageObj?.Id.ToString());
            }
            catch (Exception ex)
            {
                // Any failure leaves detail null, so callers cannot tell an error from a missing
                // record.
                Logger.Error(ex, ex);
            }

            return detail;
        }

        /// <summary>
        /// Removes the file content
        /// </summary>
        /// <param name="type">message type</param>
        /// <param name="sessionId">message session id</param>
        private static void RemoveFileContent(MessageType type, string sessionId)
        {
            // An empty path means neither the cache nor the database had one, so the method logs
            // and returns without queuing.
            var path = GetMessageLogPath(type, sessionId);
            if (string.IsNullOrEmpty(path))
            {
                Logger.Error($"Message log path not found for Type:'{type}' SessionId: '{sessionId}'. Failed to remove file content. ");
                return;
            }

            // Removal is only queued here. If FileRemoveProcessor.Instance is null, the path is
            // dropped without an error.
            FileRemoveProcessor.Instance?.Enqueue(path);
        }

        /// <summary>
        /// Gets the path of the file to remove based on message type and session id
        /// </summary>
        /// <param name="type">message type</param>
        /// <param name="sessionId">message session id</param>
        /// <returns></returns>
        private static string GetMessageLogPath(MessageType type, string sessionId)
        {
            Logger.Debug($"Retrieving file path. Type:'{type}' SessionId: '{sessionId}'...");
            // The cache is tried first. A null, empty or whitespace result falls through to the
            // database lookup.
            string result = GetMessageLogPathFromCache(type, sessionId);

            if (string.IsNullOrWhiteSpace(result))
            {
                result = GetMessageLogPathFromDB(type, sessionId);
            }

            Logger.Debug($"Retrieved file path: '{result}'");
            return result;
        }

        /// <summary>
        /// Gets the path of the file to remove messageType from cache using sessionId as part of key.
        /// </summary>
        /// <param name="type">message type</param>
        /// <param name="sessionId">message session id</param>
        /// <returns></returns>
        private static string GetMessageLogPathFromCache(MessageType type, string sessionId)
        {
            string result;
            // The key is built from type and session id and then upper-cased, e.g. Request with
            // session "ab1" gives "MESSAGELOG_REQUEST_AB1".
            var key = string.Format("MESSAGELOG_{0}_{1}", type, sessionId).ToUpper();

            Logger.Debug($"Retrieving file path from cache with key '{key}...");
            result = CacheManager.Get<string>(key);

            return result;
        }

        /// <summary>
        /// Gets the path of the file to remove by querying the DB
        /// </summary>
        /// <param name="type">message type</param>
        /// <param name="sessionId">message session id</param>
        /// <returns></returns>
        private static string GetMessageLogPathFromDB(MessageType type, string sessionId)
        {
            Logger.Debug("Retrieving file path from database...");
            var result = DatabaseMessageLogService.GetInstance().Get(sessionId);

            if (result == null)
            {
                Logger.Error($"Failed to retrieve file path from DB, no message log found with SessionId: '{sessionId}'");
                return null;
            }

            // Request selects RequestPath. Every other type, including Notification, selects
            // ResponsePath.
            var filePath = type == MessageType.Request ? result.RequestPath : result.ResponsePath;

            // The stored path is resolved against the configured message log location.
            // Path.Combine returns filePath unchanged when it is already rooted.
            return Path.Combine(
                IntegrationExtensionConfiguration.Singleton.MessageLog.Location,
                filePath);
        }
    }
}
