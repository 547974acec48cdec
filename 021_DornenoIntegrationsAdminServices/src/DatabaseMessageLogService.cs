/*
 * Each Update* method finds the row for a session id through Get, changes one field and saves it
 * through Update. When Get finds no row, nothing is written and the call returns quietly.
 * UpdateMessageDetails also uses Get, then inserts or edits the detail row stored under the log's
 * Id. All reads and writes go through the MessageLogs, MessageLogRels and MessageLogDetails
 * repositories, which come from ServiceBase and are not declared here, and every method shares one
 * static logger.
 */
using System.Linq;
using log4net;
using Dorneno.Integrations.Log.DB;
using Dorneno.Integrations.Models;

namespace Dorneno.Integrations.Admin.Services
{
    /// <summary>
    /// Reads and writes MessageLog and MessageLogRel rows keyed by session id. Failures are only
    /// logged, so no caller ever learns that a write did not happen.
    /// </summary>
    public class DatabaseMessageLogService : ServiceBase, IDatabaseMessageLogService
    {
        /// <summary>
        /// Static and read-only, so every instance writes through the same logger named after this
        /// type.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DatabaseMessageLogService));

        public DatabaseMessageLogService(ServiceContext context)
            : base(context)
        {
        }

        public MessageLog Get(string sessionId)
        {
            Logger.DebugFormat("Retrieving message log [sessionId={0}]", sessionId);

            // The query applies no ordering, so if several rows share a session id, which one
            // FirstOrDefault returns is not fixed; with no match the result is null.
            var messageLog = MessageLogs.GetAll().Where(x => x.SessionId == sessionId).FirstOrDefault();

            // A null result is passed straight back, and each caller here treats null as "nothing
            // to change".
            if (messageLog == null)
                Logger.DebugFormat("Message registration not found for Session ['{0}']...", sessionId);
            else
                Logger.DebugFormat("Message registration found.");

            return messageLog;
        }

        /// <summary>
        /// Passes the entity and its Id to MessageLogs.Edit. When Edit returns null, the error line
        /// is logged as an error and the success line is not logged.
        /// </summary>
        public void Update(MessageLog messageLog)
        {
            Logger.DebugFormat("Updating message log [Id={0},SessionId={1}]", messageLog.Id, messageLog.SessionId);

            // The entity's own Id is passed as the key, so Id must already be set, as it is on
            // rows obtained through Get.
            var messageLogResult = MessageLogs.Edit(messageLog, messageLog.Id);

            if (messageLogResult == null)
            {
                Logger.ErrorFormat("Error updating message log [Id={0},SessionId={1}].", messageLog.Id, messageLog.SessionId);
                return;
            }

            Logger.DebugFormat("Successfully updated message log.");
        }

        public void Add(MessageLog messageLog)
        {
            Logger.DebugFormat("Adding message log [SessionId={0}]", messageLog.SessionId);

            var messageLogResult = MessageLogs.Add(messageLog);

            if (messageLogResult == null)
                Logger.DebugFormat("Error updating message log.");

            Logger.DebugFormat("Successfully added message log.");
        }

        /// <summary>
        /// Does a read followed by a write. The status is stored as the enum's numeric value, so a
        /// MessageStatus member is saved as its underlying int.
        /// </summary>
        public void UpdateStatus(string sessionId, MessageStatus status)
        {
            Logger.DebugFormat("Updating messageStatus.. [SessionId={0} , Status={1}]", sessionId, status.ToString());
            // If no row exists for the session, Update is never called and the success line below
            // is not logged.
            MessageLog messageLogForStatus = Get(sessionId);
            if (messageLogForStatus != null)
            {
                messageLogForStatus.Status = (int)status;
                Update(messageLogForStatus);
                Logger.DebugFormat("Updated messageStatus successfully");
            }
        }

        public void UpdateRequestPath(string sessionId, string path)
        {
            Logger.DebugFormat("Updating request path .. [SessionId=" + sessionId + " , RequestPath=" + path + "]");
            var messageLog = Get(sessionId);

            if (messageLog != null)
            {
                // Only RequestPath changes; every other field on the loaded row is written back
                // unchanged by Update.
                messageLog.RequestPath = path;
                Update(messageLog);
                Logger.DebugFormat("Updated request path successfully.");
            }
        }

        public void UpdateResponsePath(string sessionId, string path)
        {
            Logger.DebugFormat("Updating response path .. [SessionId=" + sessionId + " , ResponsePath=" + path + "]");
            var messageLog = Get(sessionId);

            if (messageLog != null)
            {
                // Only ResponsePath changes, the same way UpdateRequestPath handles RequestPath.
                messageLog.ResponsePath = path;
                Update(messageLog);
                Logger.DebugFormat("Updated response path successfully.");
            }
        }

        public void AddMessageRel(MessageLogRel messageLogRel)
        {
            Logger.DebugFormat("Adding MessageLogRel [ParentSessionId={0},ChildSessionId={1}]", messageLogRel.ParentSessionID, messageLogRel.ChildSessionID);

            // The relation row links a parent session id to a child session id; no check is made
            // that either session has a MessageLog row.
            var messageLogResult = MessageLogRels.Add(messageLogRel);

            if (messageLogResult == null)
                Logger.DebugFormat("Error adding MessageLogRel.");

            Logger.DebugFormat("Successfully added MessageLogRel.");
        }

        /// <summary>Sets the unique ids of a session's detail row, adding the row when it has none.</summary>
        public void UpdateMessageDetails(string sessionId, string uniqueId1, string uniqueId2)
        {
            var messageLog = Get(sessionId);
            if (messageLog == null)
                return;
            // Detail rows are looked up by the parent log's Id, so each log has at most one detail
            // under that key.
            var detail = MessageLogDetails.Get(messageLog.Id);
            if (detail == null)
            {
                // With no existing detail, a new one is created that carries only the log Id and
                // the two unique ids; its other detail fields keep their defaults.
                MessageLogDetails.Add(new MessageLogDetail { MessageLogId = messageLog.Id, UniqueId1 = uniqueId1, UniqueId2 = uniqueId2 });
            }
            else
            {
                detail.UniqueId1 = uniqueId1;
                detail.UniqueId2 = uniqueId2;
                // Both unique ids are overwritten, even when the new value is null.
                MessageLogDetails.Edit(detail, messageLog.Id);
            }
        }

        public MessageLogDetail GetMessageLogDetails(string messageLogId)
        {
            int id;
            // A non-numeric, empty or null id returns null without querying; for example "42"
            // looks up detail 42, while "abc" returns null.
            return int.TryParse(messageLogId, out id) ? MessageLogDetails.Get(id) : null;
        }
    }
}
