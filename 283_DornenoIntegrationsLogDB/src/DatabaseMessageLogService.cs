/*
 * Reads and writes MessageLog and MessageLogDetail rows through an IDBContext, building SQL text
 * with string.Format. Single quotes in values are doubled by EscapeSqlValue. Get finds a log by
 * session id and maps only the first returned row. UpdateStatus and UpdateMessageDetails both
 * start from Get, while the two path updates write straight by session id. A negative
 * ExecuteNonQuery result is the only failure signal checked, and it is just logged. GetInstance
 * builds a service over the admin connection string.
 */
using Dorneno.Integrations.Configuration;
using log4net;
using System;
using System.Data;
using Dorneno.Integrations.Models;
using Dorneno.Integrations.DataLayer;


namespace Dorneno.Integrations.Log.DB
{
    public class DatabaseMessageLogService : IDatabaseMessageLogService
    {
        /// <summary>
        /// Set once in the constructor; every query in this class runs through it.
        /// </summary>
        IDBContext dbContext;
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DatabaseMessageLogService));

        /// <summary>
        /// A null context is rejected with ArgumentException after assignment, so no instance is
        /// returned without a context.
        /// </summary>
        public DatabaseMessageLogService(IDBContext dbContext)
        {
            this.dbContext = dbContext;
            if (dbContext == null)
                throw new ArgumentException("DBContext is not initialized.");
        }

        /// <summary>
        /// Builds a fresh context and service on each call; nothing is cached.
        /// </summary>
        public static IDatabaseMessageLogService GetInstance()
        {
            string? connectionString = ConnectionStringProvider.GetIntegrationAdminConnectionString();
            var dbContext = DBContextFactory.GetDbContext(connectionString!);
            IDatabaseMessageLogService databaseMessageLogService = new DatabaseMessageLogService(dbContext);
            return databaseMessageLogService;
        }

        public MessageLog? Get(string sessionId)
        {
            Logger.DebugFormat("Retrieving MessageLog [sessionId={0}]", sessionId);
            // Quotes are doubled so the value stays inside the literal, e.g. O'Neil becomes
            // O''Neil.
            string queryString = string.Format("select * from MessageLog where sessionId ='{0}'", EscapeSqlValue(sessionId));
            DataTable dataTable = dbContext.ExecuteSelectQuery(queryString);
            // If several rows share the session id, only the first is mapped.
            var messageLog = GetMessageLog(dataTable);
            if (messageLog == null)
            {
                Logger.DebugFormat("Message registration not found for Session ['{0}']...", sessionId);
                return messageLog;
            }
            Logger.DebugFormat("Message registration found.");
            return messageLog;
        }

        public void Update(MessageLog messageLog)
        {
            Logger.DebugFormat("Updating MessageLog [Id={0},SessionId={1}]", messageLog.Id, messageLog.SessionId);
            // Rewrites every column except SessionId and Operation, so callers pass a full record,
            // as RegisterMessage and UpdateStatus do with one read by Get. Id is numeric and is
            // inserted without quoting changes.
            string queryString = string.Format(
                "update MessageLog set ModuleId='{0}', TimeStamp='{1}', InstanceId='{2}', " +
                "Status='{3}', ResponseTimeStamp='{4}', RequestPath='{5}', ResponsePath='{6}'  " +
                "where Id='{7}'",
                EscapeSqlValue(messageLog.ModuleId), EscapeSqlValue(messageLog.TimeStamp), EscapeSqlValue(messageLog.InstanceId),
                EscapeSqlValue(messageLog.Status), EscapeSqlValue(messageLog.ResponseTimeStamp), EscapeSqlValue(messageLog.RequestPath),
                EscapeSqlValue(messageLog.ResponsePath), messageLog.Id);
            Logger.Debug(queryString);
            // Only a negative count is treated as an error; zero affected rows, such as an unknown
            // Id, is not.
            if (dbContext.ExecuteNonQuery(queryString) < 0)
                Logger.DebugFormat("Error updating message log.");
            Logger.DebugFormat("Successfully updated message log.");
        }

        public void Add(MessageLog messageLog)
        {
            Logger.DebugFormat("Adding MessageLog [SessionId={0}]", messageLog.SessionId);
            // Id is left out of the column list, so this method never sets messageLog.Id. Null
            // fields are written as empty strings, not NULL, through EscapeSqlValue.
            string queryString = string.Format(
                "insert into MessageLog (SessionId,ModuleId,TimeStamp,InstanceId,Status,ResponseTimeStamp,Operation,RequestPath,ResponsePath) " +
                "values ('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}')",
                EscapeSqlValue(messageLog.SessionId), EscapeSqlValue(messageLog.ModuleId), EscapeSqlValue(messageLog.TimeStamp), EscapeSqlValue(messageLog.InstanceId),
                EscapeSqlValue(messageLog.Status), EscapeSqlValue(messageLog.ResponseTimeStamp),
                EscapeSqlValue(messageLog.Operation), EscapeSqlValue(messageLog.RequestPath), EscapeSqlValue(messageLog.ResponsePath));
            Logger.Debug(queryString);
            if (dbContext.ExecuteNonQuery(queryString) < 0)
            {
                Logger.DebugFormat("Error updating message log.");
            }
            Logger.DebugFormat("Successfully added message log.");
        }

        /// <summary>
        /// The first argument is looked up as a session id. The method then updates the detail rows
        /// of that log if any exist, or else inserts one.
        /// </summary>
        public void UpdateMessageDetails(string sessionId, string uniqueId1, string uniqueId2)
        {
            Logger.DebugFormat("Updating MessageLog details [MessageLogId={0},UniqueId1={1},UniqueId2={2}]", sessionId, uniqueId1, uniqueId2);
            var messageLog = Get(sessionId);
            if (messageLog != null)
            {
                string queryString = string.Format("select * from MessageLogDetail where messagelogid ='{0}'", messageLog.Id);
                var dataTable = dbContext.ExecuteSelectQuery(queryString);
                // The update below applies to every detail row with this message log id, not just
                // one.
                if (dataTable.Rows.Count > 0)
                {
                    queryString = string.Format("update MessageLogDetail set uniqueid1='{0}',uniqueid2='{1}' where messagelogid ='{2}' ",
                        EscapeSqlValue(uniqueId1), EscapeSqlValue(uniqueId2), messageLog.Id);
                    if (dbContext.ExecuteNonQuery(queryString) < 0)
                        Logger.ErrorFormat("Error updating message log details.");
                }
                else
                {
                    // The inserted row sets only the id and the two unique ids; other detail
                    // columns are left to the table defaults.
                    queryString = string.Format("insert into MessageLogDetail(messagelogid,uniqueid1,uniqueid2) values ('{0}','{1}','{2}')",
                        messageLog.Id, EscapeSqlValue(uniqueId1), EscapeSqlValue(uniqueId2));
                    if (dbContext.ExecuteNonQuery(queryString) < 0)
                        Logger.ErrorFormat("Error inserting message log.");
                }
            }
            else
            {
                Logger.ErrorFormat("Message log registration not found for SessionId : '{0}'.",sessionId);
            }
            Logger.DebugFormat("Message log update completed.");
        }

        public void UpdateStatus(string sessionId, MessageStatus status)
        {
            Logger.DebugFormat("Updating MessageStatus.. [SessionId={0} , Status={1}]", sessionId, status.ToString());
            // When no log exists for the session, nothing is written and no error is logged.
            MessageLog? messageLog = Get(sessionId);
            if (messageLog != null)
            {
                // Stored as the enum's integer value, matching how GetMessageLog reads Status
                // back.
                messageLog.Status = (int)status;
                Update(messageLog);
                Logger.DebugFormat("Updated messageStatus successfully..");
            }
        }

        public void UpdateRequestPath(string sessionId, string path)
        {
            Logger.DebugFormat("Updating RequestPath [SessionId='" + sessionId + "', RequestPath='" + path + "]");
            // Matches by session id, so every MessageLog row with that session id receives the
            // path.
            string queryString = string.Format("update MessageLog set RequestPath='{0}' where sessionId='{1}'", EscapeSqlValue(path), EscapeSqlValue(sessionId));
            if (dbContext.ExecuteNonQuery(queryString) < 0)
                Logger.DebugFormat("Error updating request path in MessageLog.");
            Logger.DebugFormat("Successfully updated request path in MessageLog.");
        }

        public void UpdateResponsePath(string sessionId, string path)
        {
            Logger.DebugFormat("Updating ResponsePath [SessionId='" + sessionId + "', ResponsePath='" + path + "]");
            string queryString = string.Format("update MessageLog set ResponsePath='{0}' where sessionId='{1}'", EscapeSqlValue(path), EscapeSqlValue(sessionId));
            if (dbContext.ExecuteNonQuery(queryString) < 0)
                Logger.DebugFormat("Error updating response path in MessageLog.");
            Logger.DebugFormat("Successfully updated response path in MessageLog.");
        }

        public MessageLogDetail? GetMessageLogDetails(string messageLogId)
        {
            Logger.DebugFormat("Retrieving MessageLogDetails for [message log Id={0}]", messageLogId);
            MessageLogDetail? logDetails = null;
            // A null or empty id returns null without running a query.
            if (!string.IsNullOrEmpty(messageLogId))
            {
                string queryString = string.Format("select * from MessageLogDetail where messagelogid ='{0}'", EscapeSqlValue(messageLogId));
                var dataTable = dbContext.ExecuteSelectQuery(queryString);
                logDetails = GetMessageLogDetail(dataTable);
                if (logDetails == null)
                {
                    Logger.DebugFormat("MessageLogDetails not found for Id ['{0}']...", messageLogId);
                }
                else
                    Logger.DebugFormat("MessageLogDetails found.");
            }
            return logDetails;
        }

        private static string EscapeSqlValue(object? value)
        {
            // Null becomes an empty string; other values are rendered by Convert.ToString, e.g. 5
            // gives "5" and a'b gives a''b.
            return Convert.ToString(value)?.Replace("'", "''") ?? string.Empty;
        }

        /// <summary>
        /// Reads columns by name from the first row; a result lacking any of these columns makes
        /// the row indexer throw.
        /// </summary>
        private MessageLog? GetMessageLog(DataTable? systemTable)
        {
            MessageLog? messageLog = null;
            if (systemTable != null && systemTable.Rows.Count > 0)
            {
                messageLog = new MessageLog();
                messageLog.SessionId = Convert.ToString(systemTable.Rows[0]["SessionId"]);
                messageLog.ModuleId = Convert.ToString(systemTable.Rows[0]["ModuleId"]);
                messageLog.TimeStamp = Convert.ToString(systemTable.Rows[0]["TimeStamp"]);
                messageLog.InstanceId = Convert.ToString(systemTable.Rows[0]["InstanceId"]);
                // Only Status maps DBNull to null; string columns holding DBNull come back as
                // empty strings, and a DBNull Id makes Convert.ToInt32 throw.
                messageLog.Status = !Convert.IsDBNull(systemTable.Rows[0]["Status"])
                    ? Convert.ToInt32(systemTable.Rows[0]["Status"])
                    : (int?)null;
                messageLog.ResponseTimeStamp = Convert.ToString(systemTable.Rows[0]["ResponseTimeStamp"]);
                messageLog.Id = Convert.ToInt32(systemTable.Rows[0]["Id"]);
                messageLog.Operation = Convert.ToString(systemTable.Rows[0]["Operation"])!;
                messageLog.RequestPath = Convert.ToString(systemTable.Rows[0]["RequestPath"]);
                messageLog.ResponsePath = Convert.ToString(systemTable.Rows[0]["ResponsePath"]);
            }
            return messageLog;
        }

        /// <summary>
        /// Same first-row mapping as GetMessageLog, used for the detail table.
        /// </summary>
        private MessageLogDetail? GetMessageLogDetail(DataTable? systemTable)
        {
            MessageLogDetail? messageLogDetail = null;
            if (systemTable != null && systemTable.Rows.Count > 0)
            {
                messageLogDetail = new MessageLogDetail();
                messageLogDetail.MessageLogId = Convert.ToInt32(systemTable.Rows[0]["MessageLogId"]);
                messageLogDetail.ReceiverApplication = Convert.ToString(systemTable.Rows[0]["ReceiverApplication"]);
                messageLogDetail.ReceiverOrganization = Convert.ToString(systemTable.Rows[0]["ReceiverOrganization"]);
                messageLogDetail.SenderApplication = Convert.ToString(systemTable.Rows[0]["SenderApplication"]);
                messageLogDetail.SenderOrganization = Convert.ToString(systemTable.Rows[0]["SenderOrganization"]);
                messageLogDetail.StUFMessageType = Convert.ToString(systemTable.Rows[0]["StUFMessageType"]);
                messageLogDetail.UniqueId1 = Convert.ToString(systemTable.Rows[0]["UniqueId1"]);
                messageLogDetail.UniqueId2 = Convert.ToString(systemTable.Rows[0]["UniqueId2"]);
            }
            return messageLogDetail;
        }
    }
}
