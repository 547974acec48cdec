/*
 * Serves admin views over logged messages. The two public GetMessages overloads build filtered
 * read-only queries and hand them to the private GetMessages, which loads the rows with their
 * Detail and maps each one through PrepareMessage into a MessageDto. Request and response bodies
 * come from MessageContentService and are pretty-printed. The maintenance methods mark stale
 * Initiated rows as Failed, and CleanUp deletes everything older than a cut-off across details,
 * logs, application logs and content. Most methods catch exceptions and log them, then return an
 * empty list, null or false, so callers see no failure directly.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Dorneno.Integrations.Admin.Models;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Common;
using Dorneno.Integrations.Common.Extensions;
using Dorneno.Integrations.ExternalData.Messages;
using Dorneno.Integrations.Log;
using Dorneno.Integrations.Models;
using log4net;

namespace Dorneno.Integrations.Admin.Services
{
    public class MessageManagerService : ServiceBase
    {
        /// <summary>
        /// Shared static logger for all instances.
        /// </summary>
        private static ILog logger = LogManager.GetLogger(typeof(MessageManagerService));
        /// <summary>
        /// Read and written through the base class property store under a fixed key; the same store
        /// backs GetOldMessageSetting and SetOldMessageSetting.
        /// </summary>
        public string StufzknOldMsgProcessedTimestamp
        {
            get { return GetPropertyValue("BG_StUFZKN_OLD_MSG_PROCESSED_TIMESTAMP"); }
            set { SetPropertyValue("BG_StUFZKN_OLD_MSG_PROCESSED_TIMESTAMP", value); }
        }
        /// <summary>
        /// Resolved from the factory on each access rather than held in a field, so every use calls
        /// GetInstance(Context) again.
        /// </summary>
        public IMessageContentService MessageContentService => MessageContentServiceFactory.GetInstance(Context);

        public MessageManagerService(ServiceContext context)
            : base(context)
        { }

        public List<MessageDto> GetMessages(string instanceId, DateTime date)
        {
            List<MessageDto> messages = new List<MessageDto>();
            IQueryable<MessageLog> messagesQuery;

            try
            {
                logger.DebugFormat("GetMessages start with Date : '{0}' for InstanceId : '{1}' ", date, instanceId);
                var currentDate = date.ToString("yyyyMMdd");
                // An instanceId of exactly "undefined" (case-sensitive) switches off the instance
                // filter; otherwise InstanceId must match ignoring case. The day test is a
                // substring check, so TimeStamp only has to contain the eight-digit yyyyMMdd
                // string.
                messagesQuery = ReadOnlyMessageLogs.GetAll().AsNoTracking().Where(m => (string.Compare(instanceId, "undefined") == 0 || string.Compare(m.InstanceId, instanceId, true) == 0) && m.TimeStamp.Contains(currentDate));
                
                messages = GetMessages(messagesQuery);
            }
            catch (Exception e)
            {
                // Any failure is logged and the list stays empty, so callers cannot tell "no
                // messages" from an error.
                logger.ErrorFormat("Error : {0}", e.ToString());
            }

            return messages;
        }


        public List<MessageDto> GetMessagesByDate(string instanceId, DateTime startDate, DateTime endDate)
        {
            logger.DebugFormat("GetMessagesByDate start with StartDate : '{0}' and EndDate : '{1}' for InstanceId : '{2}' ", startDate.ToShortDateString(), endDate.ToShortDateString(), instanceId);

            List<MessageDto> messages = new List<MessageDto>();
            IQueryable<MessageLog> messagesQuery;
            try
            {
                // If either bound is DateTime.MinValue, no query runs and an empty list comes
                // back.
                if (startDate != DateTime.MinValue && endDate != DateTime.MinValue)
                {
                    var strStartDate = startDate.ToString("yyyyMMddHHmm");
                    var strEndDate = endDate.ToString("yyyyMMddHHmm");
                    
                    // The bounds are 12-character yyyyMMddHHmm strings compared against TimeStamp
                    // as strings. A stored stamp that starts with the start string sorts after it,
                    // so messages inside the start minute are included.
                    messagesQuery = ReadOnlyMessageLogs.GetAll().AsNoTracking().Where(m => (string.Compare(instanceId, "undefined") == 0 || string.Compare(m.InstanceId, instanceId, true) == 0) && (string.Compare(m.TimeStamp, strStartDate) >= 0 && string.Compare(m.TimeStamp, strEndDate) <= 0));
                    
                    messages = GetMessages(messagesQuery);
                }

            }
            catch (Exception e)
            {
                logger.ErrorFormat("Error : {0}", e.ToString());
            }

            return messages;
        }

        public StringBuilder GetRequestMessage(string sessionId)
        {
            StringBuilder requestMessage = null;
            logger.DebugFormat("GetRequestMessage : Starts for SessionID : '{0}'", sessionId);

            // Returns null when the content service finds nothing, and also leaves the result null
            // in that case.
            var requestXml = MessageContentService.Get(sessionId, MessageType.Request, false);
            if (requestXml != null)
                requestMessage = GetBeutifiedXml(requestXml);

            return requestMessage;
        }

        public StringBuilder GetResponseMessage(string sessionId)
        {
            StringBuilder responseMessage = null;
            logger.DebugFormat("GetResponseMessage : Starts for SessionID : '{0}'", sessionId);

            // Mirrors GetRequestMessage but asks for the Response content.
            var responseXml = MessageContentService.Get(sessionId, MessageType.Response, false);
            if (responseXml != null)
                responseMessage = GetBeutifiedXml(responseXml);

            return responseMessage;
        }

        private StringBuilder GetBeutifiedXml(XElement xElement)
        {
            var doc = new XmlDocument();
            // The XElement is read into an XmlDocument through its reader because
            // MessageHelper.Beautify takes an XmlDocument.
            doc.Load(xElement.CreateReader());
            var message = MessageHelper.Beautify(doc);
            return message;
        }

        public void MarkAsFailed(string timestamp)
        {
            // Every Initiated row is loaded into memory, and the time test below runs in memory,
            // not in the database.
            var messages = MessageLogs.GetAll().Where(msg => msg.Status == (int)MessageStatus.Initiated).ToList();

            logger.DebugFormat("Marking messages as failed before '{0}'.", timestamp);

            foreach (var message in messages)
            {
                // This is a plain string comparison, so the argument must use the same format as
                // TimeStamp for "sorts before" to mean "earlier".
                if (string.Compare(message.TimeStamp, timestamp) == -1)
                {
                    message.Status = (int)MessageStatus.Failed;
                    // Each row is saved on its own inside UpdateMessageLog's try block, so one
                    // failed save does not stop the rest.
                    UpdateMessageLog(message);
                }
            }
        }

        public void CleanUp(DateTime timestamp)
        {
            try
            {
                // MessageLog timestamps use the string form from ToDornenoDateString, while
                // ApplicationLog further down uses a SQL datetime literal.
                var timestampString = timestamp.ToDornenoDateString();
                // This list feeds only the log line below; the deletes that follow run their own
                // SQL and do not use it.
                var messages = MessageLogs.GetAll().Where(msg => string.Compare(msg.TimeStamp, timestampString) == -1).ToList();

                logger.DebugFormat("Deleting messages before '{0}'. Count: {1} [{2}]", timestampString, messages.Count, string.Join("|", messages.Select(x => x.Id).ToArray()));

                // Details must go first: their delete selects ids from messagelog, and deleting
                // messagelog first would leave that subquery empty and the detail rows in place.
                DeleteMessageLogDetail(timestampString);
                DeleteMessageLog(timestampString);
                // Each Delete helper catches its own errors, so a failure in one does not stop the
                // later steps. An exception raised elsewhere in this try block skips everything
                // after it.
                DeleteApplicationLogs(timestamp);
                // The content service receives the DateTime itself, not either string form.
                MessageContentService.DeleteBefore(timestamp);
            }
            catch (Exception e)
            {
                logger.Error(e);
            }
        }

        private void DeleteApplicationLogs(DateTime timestamp)
        {
            // Formats the cut-off as a SQL datetime literal, unlike the string used for MessageLog
            // stamps.
            var timestampString = timestamp.ToString("yyyy-MM-dd HH:mm:ss");
            logger.DebugFormat("Deleting application logs before '{0}'...", timestampString);

            try
            {
                string deleteLogQuery = string.Format("Delete from ApplicationLog where timestamp < '{0}'", timestampString);
                // ExecuteSqlCommand returns the number of affected rows, which is logged as the
                // count.
                int deleteLogQueryTransaction = ApplicationLog.ExecuteSqlCommand(deleteLogQuery);

                logger.DebugFormat("Application logs deleted successfully. Count = '{0}'", deleteLogQueryTransaction);
            }
            catch (Exception e)
            {
                logger.Error(e);
            }
        }

        public MessageLogDetail GetMessageDetail(int messageId)
        {
            // The id passed here is the MessageLog Id, since detail rows are keyed by their parent
            // log's Id.
            return MessageLogDetails.Get(messageId);
        }

        public List<Module> GetModuleByProductId(string productId)
        {
            // Filters the cached module list in memory, matching ProductId exactly.
            return CachedModules.Where(x => x.ProductId == productId).ToList();
        }

        public XElement GetMessageXml(string sessionId, MessageType msgType)
        {
            var messageContentService = MessageContentServiceFactory.GetInstance(Context);
            var xmlData = messageContentService.Get(sessionId, MessageType.Request, true);
            return xmlData;
        }

        public string GetOldMessageSetting(string key)
        {
            // Thin wrappers over the base property store, letting callers read or write any key,
            // including the one StufzknOldMsgProcessedTimestamp uses.
            return GetPropertyValue(key);
        }

        public void SetOldMessageSetting(string key, string value)
        {
            SetPropertyValue(key, value);
        }

        public MessageDto GetMessage(string sessionId)
        {
            MessageDto message = null;
            MessageLog messageLog;

            try
            {
                // Detail is included so PrepareMessage can fill sender, receiver and unique ids;
                // with no match, PrepareMessage receives null and returns null.
                messageLog = MessageLogs.GetAll().Where(m => m.SessionId == sessionId).Include(m => m.Detail).FirstOrDefault();
                message = PrepareMessage(messageLog);

            }
            catch (Exception e)
            {
                logger.ErrorFormat("Error : {0}", e.ToString());
            }

            return message;
        }

        /// <summary>
        /// Returns "PARENT|" plus the child session id when the status is ChildCreated. When the
        /// status is Failed it returns "CHILD|" plus the parent session id, or "CHILD|0" if no
        /// relation lists this session as a child. It returns null for any other status, an unknown
        /// session or an error; for example, a Failed child of parent S1 gives "CHILD|S1".
        /// </summary>
        public string GetParentChildMessageType(string sessionId)
        {
            string messageType = null;

            try
            {
                var messageLog = MessageLogs.GetAll().Where(c => c.SessionId == sessionId).FirstOrDefault();

                if (messageLog != null)
                {
                    // Convert.ToInt32 turns the enum into its numeric value so it can be compared
                    // with the stored int status.
                    if (messageLog.Status == Convert.ToInt32(MessageStatus.ChildCreated))
                    {
                        var messageLogRel = MessageLogRels.GetAll().Where(c => c.ParentSessionID == sessionId).FirstOrDefault();
                        messageType = string.Concat("PARENT|", messageLogRel.ChildSessionID);
                    }
                    else if (messageLog.Status == Convert.ToInt32(MessageStatus.Failed))
                    {
                        var messageLogRelParent = MessageLogRels.GetAll().Where(c => c.ChildSessionID == sessionId).FirstOrDefault();

                        if (messageLogRelParent != null)
                        {
                            messageType = string.Concat("CHILD|", messageLogRelParent.ParentSessionID);
                        }
                        else
                        {
                            messageType = "CHILD|0";
                        }
                    }
                }

            }
            catch (Exception e)
            {
                logger.ErrorFormat("Error : {0}", e.ToString());
            }

            return messageType;
        }

        public IList<ApplicationLog> GetLogs(string sessionId)
        {
            IList<ApplicationLog> logs;

            try
            {
                logger.DebugFormat("Retrieving log lines for [sessionId={0}]", sessionId);
                logs = ApplicationLog.GetAll().AsNoTracking().Where(x => x.SessionId == sessionId).ToList();
            }
            catch (Exception e)
            {
                logger.ErrorFormat("Error : {0}", e.ToString());
                // On error this returns null rather than an empty list, so callers must handle
                // both.
                logs = null;
            }

            return logs;
        }

        public void SaveMessageLogs(IList<MessageLog> messages)
        {
            // Insert-only: a null list does nothing, rows whose session id already exists are
            // skipped, and existing rows are never updated.
            if (messages != null)
            {
                logger.InfoFormat("Saving message logs");
                foreach (var msg in messages)
                {
                    // The try sits inside the loop, so one failed insert is logged and the
                    // remaining messages are still processed.
                    try
                    {
                        var message = MessageLogs.GetAll().FirstOrDefault(m => m.SessionId == msg.SessionId);
                        if (message == null)
                        {
                            logger.DebugFormat("Saving message log: {0}", msg.SessionId);
                            MessageLogs.Add(msg);
                        }
                    }
                    catch (Exception e)
                    {
                        logger.ErrorFormat("Error '{0}' while inserting message in MessageLog: {1}", e.ToString(), msg.Id);
                    }
                }
            }
        }

        public bool ReprocessMessage(string sessionId)
        {
            var success = false;

            logger.DebugFormat("ReprocessMessage : Starts for SessionID : '{0}'", sessionId);

            // If no row matches, message is null and the switch below matches no case, so the
            // method returns false.
            var messageLog = MessageLogs.GetAll().Include(m => m.Detail).FirstOrDefault(x => x.SessionId == sessionId);
            var message = PrepareMessage(messageLog);
            var request = this.GetMessageXml(sessionId, MessageType.Request);

            // Dispatch is by ModuleId: both ZKN modules use the StUFZKN processor through
            // different resend calls, LVO_REC and LVO_FRW share one path, and LVO_FWDR uses the
            // forward resend. Any other module id leaves success false.
            switch (message?.ModuleId)
            {
                case "ZKN_SNH":
                    var msgProcessor = new StUFZKNMessageProcessor(Context);
                    success = msgProcessor.ResendNotificationMessage(message, request);
                    break;

                case "ZKN_RNS":
                    var zaakMsgProcessor = new StUFZKNMessageProcessor(Context);
                    success = zaakMsgProcessor.ResendMessageToReceptionService(message, request);
                    break;

                case "LVO_REC":
                case "LVO_FRW":
                    var lvoMessageProcessor = new LVOMessageProcessor(Context);
                    success = lvoMessageProcessor.ResendMessageToReceptionService(message, request);
                    break;
                case "LVO_FWDR":
                    var lvoMessageForwardProcessor = new LVOMessageProcessor(Context);
                    success = lvoMessageForwardProcessor.ResendForwardMessages(message, request);
                    break;
            }

            logger.DebugFormat("ReprocessMessage : Ends for SessionID : '{0}'", sessionId);

            return success;
        }

        private List<MessageDto> GetMessages(IQueryable<MessageLog> messagesQuery)
        {
            var messages = new List<MessageDto>();
            logger.Debug("Reading messages..");

            // Rows come back in ascending Id order with Detail loaded, and ToList runs the query
            // here, inside the caller's try block.
            var messageData = messagesQuery.OrderBy(x => x.Id)
                    .Include(x => x.Detail)
                    .ToList();

            foreach (var message in messageData)
            {
                var msg = PrepareMessage(message);
                // Null results from PrepareMessage are skipped rather than added as empty entries.
                if (msg != null)
                {
                    messages.Add(msg);
                }
            }

            logger.DebugFormat("Total '{0}' messages read", messages.Count.ToString());
            return messages;
        }

        private void UpdateMessageLog(MessageLog msg)
        {
            try
            {
                // The Edit result is not checked; only an exception gets logged.
                var messageLogResult = MessageLogs.Edit(msg, msg.Id);
            }
            catch (Exception e)
            {
                logger.ErrorFormat("Error '{0}' while updating message in MessageLog: {1}", e.ToString(), msg.SessionId);
            }
        }

        private void DeleteMessageLog(string timestamp)
        {
            try
            {
                logger.DebugFormat("Deleting older records from MessageLog...", timestamp);
                // Uses the same string form as the caller, so rows are removed when their
                // TimeStamp sorts before that string in the database comparison.
                string sqlStmt = string.Format("delete from messagelog where messagelog.timestamp < '{0}'", timestamp);
                var result = MessageLogDetails.ExecuteSqlCommand(sqlStmt);
                logger.DebugFormat("Deleted '{0}' records from MessageLog.", result);
            }
            catch (Exception e)
            {
                logger.ErrorFormat("Failed to delete older records before '{0}' from MessageLog.", timestamp);
                logger.Error(e);
            }
        }

        private void DeleteMessageLogDetail(string timestamp)
        {
            try
            {
                logger.DebugFormat("Deleting older records from MessageLogDetail...", timestamp);
                // Selects the detail rows through their parent log's timestamp, which is why this
                // must run while those MessageLog rows still exist.
                string sqlStmt = string.Format("delete from messagelogdetail where messagelogid in (select id from messagelog where messagelog.timestamp < '{0}')", timestamp);
                var result = MessageLogDetails.ExecuteSqlCommand(sqlStmt);
                logger.DebugFormat("Deleted '{0}' records from MessageLogDetail.", result);
            }
            catch (Exception e)
            {
                logger.ErrorFormat("Failed to delete older records before '{0}' from MessageLogDetail.", timestamp);
                logger.Error(e);
            }
        }

        private MessageDto PrepareMessage(MessageLog message)
        {
            // A null input returns null. If an exception occurs after mapping has started, the
            // partly filled DTO is still returned.
            MessageDto msg = null;
            try
            {
                if (message != null)
                {
                    msg = new MessageDto();
                    msg.InstanceId = message.InstanceId;
                    msg.SessionId = message.SessionId;
                    DateTime timestamp;
                    // If TimeStamp does not match the 18-character yyyyMMddHHmmssffff format,
                    // MessageDate keeps its default value.
                    if (DateTime.TryParseExact(message.TimeStamp, "yyyyMMddHHmmssffff", null, System.Globalization.DateTimeStyles.None, out timestamp))
                    {
                        msg.MessageDate = timestamp;
                    }

                    var requestTimestamp = DateTime.MinValue;
                    DateTime.TryParseExact(message.TimeStamp, "yyyyMMddHHmmssffff", null, System.Globalization.DateTimeStyles.None, out requestTimestamp);
                    var responseTimestamp = DateTime.MinValue;
                    DateTime.TryParseExact(message.ResponseTimeStamp, "yyyyMMddHHmmssffff", null, System.Globalization.DateTimeStyles.None, out responseTimestamp);
                    // Response time is the difference in seconds, rounded to four decimals; for
                    // example, request time 120000 with fraction 0000 and response time 120001
                    // with fraction 5000 gives 1.5. A stamp that fails to parse becomes
                    // DateTime.MinValue, so a missing response stamp yields a large negative
                    // number.
                    msg.ResponseTime = Math.Round(responseTimestamp.Subtract(requestTimestamp).TotalSeconds, 4);

                    // A null stored status is shown as Initiated.
                    msg.Status = message.Status.HasValue ? (MessageStatus)message.Status.Value : MessageStatus.Initiated;
                    msg.ModuleId = message.ModuleId;
                    msg.StUFType = message.Operation;

                    if (message.Detail != null)
                    {

                        // Operation on the log takes priority, and the detail's StUF message type
                        // is used only when Operation is null or empty.
                        if (string.IsNullOrEmpty(msg.StUFType))
                            msg.StUFType = message.Detail.StUFMessageType;

                        msg.Receiver = new SystemDto();
                        msg.Receiver.Application = message.Detail.ReceiverApplication;
                        msg.Receiver.Organization = message.Detail.ReceiverOrganization;

                        msg.Sender = new SystemDto();
                        msg.Sender.Application = message.Detail.SenderApplication;
                        msg.Sender.Organization = message.Detail.SenderOrganization;
                        msg.UniqueId1 = message.Detail.UniqueId1;
                        msg.UniqueId2 = message.Detail.UniqueId2;
                    }

                    var integration = GetIntegration(message.InstanceId, false, true);
                    if (integration != null)
                        msg.Integration = string.IsNullOrWhiteSpace(integration.InstanceName) ? integration.Name : integration.Name + " " + integration.InstanceName;

                    msg.StatusTypeName = msg.Status.ToString();

                    // The module is matched by ShortName against the log's ModuleId; if the cache
                    // is null or has no match, MessageTypeName and IsServer stay at their
                    // defaults.
                    var module = CachedModules?.FirstOrDefault(m => m.ShortName == message.ModuleId);
                    if (module != null)
                    {
                        msg.MessageTypeName = module.Name;
                        msg.IsServer = module.IsServer;
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error(e);
            }
            return msg;
        }
    }
}
