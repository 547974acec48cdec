/*
 * Records and updates message log rows and their detail rows, looking a log up by SessionId and
 * its detail by the log's Id. The constructor builds a string-keyed repository for logs and an
 * int-keyed one for details from the factory, which hands both the same context. Every write
 * method catches and logs exceptions instead of throwing, so callers learn of a failure only from
 * a null return or the error log. UpdateMessageDetails and UpdateStatus first fetch the log by
 * session, then either create or edit the detail, or change the status and save it through Update.
 */
using System;
using System.Linq;
using Dorneno.Integrations.Models;
using Dorneno.Diagnostics;

namespace Dorneno.Integrations.DataLayer.Log
{
    public class MessageLogService : IMessageLogService
    {
        private readonly ILog<MessageLogService> _logger;
        /// <summary>
        /// This timestamp layout has 18 digits, from a four-digit year down to ten-thousandths of a
        /// second, and is used for ResponseTimeStamp.
        /// </summary>
        private const string DECOSDATEFORMAT = "yyyyMMddHHmmssffff";
        private RepositoryFactory _repFactory;


        private IEntityBaseRepository<MessageLog, string> MessageLogs { get; }

        private IEntityBaseRepository<MessageLogDetail, int> MessageLogDetails { get; }


        public MessageLogService(ILog<MessageLogService> logger, RepositoryFactory repFactory)
        {
            _logger = logger;
            _repFactory = repFactory;
            MessageLogs = _repFactory.Create<MessageLog>();
            // CreateEx gives the int key that MessageLogDetail's MessageLogId needs, and both
            // repositories share the factory's one context.
            MessageLogDetails = _repFactory.CreateEx<MessageLogDetail>();
        }

        public MessageLog Log(MessageLog messageLog)
        {
            MessageLog retval = null;
            // The null-conditional check treats a null messageLog like an empty session, so both
            // cases end here with a null result.
            if (string.IsNullOrEmpty(messageLog?.SessionId))
            {
                _logger.Error($"Received empty sessionId. Could not log message entry.");
                return retval;
            }

            try
            {
                if (messageLog != null)
                {
                    // Add rethrows save errors, and the catch below turns them into an error log
                    // entry and a null result.
                    retval = MessageLogs.Add(messageLog);
                    _logger.Debug($"Added MessageLog for sessionId:'{messageLog.SessionId}'");
                }
            }
            catch (Exception ex)
            {
                _logger.Error($"Exception:{ex}");
            }

            return retval;
        }

        public MessageLogDetail LogDetails(MessageLogDetail msgLogDetail)
        {
            MessageLogDetail retval = null;

            try
            {
                if (msgLogDetail != null)
                {
                    retval = MessageLogDetails.Add(msgLogDetail);
                    _logger.Debug($"Added message log details for MessageLogId:'{msgLogDetail.MessageLogId}'");
                }
            }
            catch (Exception ex)
            {
                _logger.Error($"Exception:{ex}");
            }

            return retval;
        }

        public void Update(MessageLog messageLog)
        {
            if (string.IsNullOrEmpty(messageLog?.SessionId))
            {
                _logger.Error($"Received empty sessionId. Could not log message entry.");
                return;
            }

            try
            {
                if (messageLog != null)
                {
                    // The log repository is keyed by string, so Edit receives the int Id as text.
                    MessageLogs.Edit(messageLog,messageLog.Id.ToString());
                    _logger.Debug($"Updated MessageLog for sessionId:'{messageLog.SessionId}'");
                }
            }
            catch (Exception ex)
            {
                _logger.Error($"Exception:{ex}");
            }
        }

        public void UpdateDetails(MessageLogDetail msgLogDetail)
        {
            try
            {
                if (msgLogDetail != null)
                {
                    // A detail's key is its MessageLogId, so that value is the id Edit looks up.
                    MessageLogDetails.Edit(msgLogDetail, msgLogDetail.MessageLogId);
                    _logger.Debug($"Updated details for MessageLogId:'{msgLogDetail.MessageLogId}'");
                }
            }
            catch (Exception ex)
            {
                _logger.Error($"Exception:{ex}");
            }
        }    

        public MessageLog GetMessageLogBySessionId(string sessionId)
        {
            _logger.Debug($"Retrieving message log by SessionId:'{sessionId}'...");
            // No ordering is applied, so if several rows share a SessionId any one of them may
            // come back; the result is null when none does.
            return this.MessageLogs.GetAll().FirstOrDefault(m => m.SessionId == sessionId);
        }

        public MessageLogDetail GetMessageLogDetail(int msgLogId)
        {
            _logger.Debug($"Retrieving details for MessageLogId:'{msgLogId}'...");
            return this.MessageLogDetails.Get(msgLogId);
        }

        public void UpdateMessageDetails(string sessionId, string uniqueId1, string uniqueId2 )
        {
            // All three values are required, and if any is null or empty nothing is written.
            if (string.IsNullOrEmpty(sessionId) || string.IsNullOrEmpty(uniqueId1) || string.IsNullOrEmpty(uniqueId2))
            {
                _logger.Error($"Received empty value for sessionId, uniqueId1 and uniqueId2");
                return;
            }

            try
            {
                _logger.Debug($"Updating message log details [SessionId:'{sessionId}',UniqueId1:'{uniqueId1}',UniqueId2:'{uniqueId2}']");

                var messageLog = GetMessageLogBySessionId(sessionId);
                
                if(messageLog == null)
                {
                    _logger.Error($"Message log registration not found for SessionId:'{sessionId}'.");
                    return;
                }

                // The detail uses its log's Id as its key, so this lookup finds the one detail row
                // for the log, if there is one.
                var messageLogDetail = GetMessageLogDetail(messageLog.Id);

                if (messageLogDetail == null) //create new details
                {
                    messageLogDetail = new MessageLogDetail
                    {
                        MessageLogId = messageLog.Id
                    };

                    SetMessageUniqueIdDetails(messageLogDetail, uniqueId1, uniqueId2);
                    // LogDetails and UpdateDetails catch their own exceptions, so a failed save is
                    // logged there and does not reach the catch below.
                    LogDetails(messageLogDetail);
                }
                else //update existing
                {
                    SetMessageUniqueIdDetails(messageLogDetail, uniqueId1, uniqueId2);
                    UpdateDetails(messageLogDetail);
                }

            }
            catch (Exception ex)
            {
                _logger.Error($"Error occurred while adding entry for sessionId:'{sessionId}'. Exception:{ex}");
            }
        }

        public void UpdateStatus(string sessionId, MessageStatus status, bool setResponseTimeStamp = false)
        {
            try
            {
                // Retrieve existing message log
                var msgLog = GetMessageLogBySessionId(sessionId);
                // An unknown session is logged, and the method returns without any write.
                if(msgLog == null)
                {
                    _logger.Error($"Could not find message log entry for sessionId:'{sessionId}'");
                    return;
                }

                // Update status
                msgLog.Status = (int)status;

                // Start response time when message has been processed
                if (status == MessageStatus.Processed & setResponseTimeStamp)
                {
                    // This runs only when status is Processed and setResponseTimeStamp is true;
                    // any other call keeps the existing stamp. Local time is written in the
                    // 18-digit layout above.
                    msgLog.ResponseTimeStamp = DateTime.Now.ToString(DECOSDATEFORMAT);
                }

                // Save changes
                this.Update(msgLog);
            }
            catch (Exception ex)
            {
                _logger.Error($"Error occurred while updating entry for sessionId:'{sessionId}'. Exception:{ex}");
            }

        }

        private void SetMessageUniqueIdDetails(MessageLogDetail msgLogDetail, string uniqueId1, string uniqueId2)
        {
            msgLogDetail.UniqueId1 = uniqueId1;
            msgLogDetail.UniqueId2 = uniqueId2;
        }
    }
}
