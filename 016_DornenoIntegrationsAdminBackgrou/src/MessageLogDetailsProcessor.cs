/*
 * Fills the MessageLogDetail rows (message type, sender and receiver) for message logs, in
 * batches. Process reads a checkpoint sequence number and a batch size from configuration. It
 * fetches the next logs after the checkpoint that still lack a sender application and drops those
 * of module DSO_SER. For each remaining log it creates or updates the detail row from the request
 * XML, using MessageHelper. The checkpoint is saved every ten messages and again at the end of the
 * batch, so each run resumes where the last one stopped.
 */
using log4net;
using Dorneno.Integrations.Admin.Services;
using Dorneno.Integration.Admin.Repositories;
using Dorneno.Integrations.Log;
using Dorneno.Integrations.Models;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Xml.Linq;

namespace Dorneno.Integrations.Admin.Background
{
    public class MessageLogDetailsProcessor
    {
        #region D É C L A R A T I O N

        private static readonly ILog logger = LogManager.GetLogger(typeof(PrepareMessageLogDetails));

        private ServiceContext context;
        private Services.IMessageContentService messageContentService;
        private const string LASTPROCESSEDMESSAGESEQUENCE = "BG_LAST_PROCESSED_MESSAGE_SEQUENCE";
        private const string PROCESSMESSAGEBATCHSIZE = "BG_PROCESS_MESSAGE_BATCH_SIZE";

        IEntityBaseRepository<MessageLog, string> MessageLogs { get; }
        IEntityBaseRepository<MessageLogDetail, int> MessageLogDetails { get; }
        IEntityBaseRepository<MessageLogRel, int> MessageLogRels { get; }

        #endregion

        #region C O N S T R U C T O R(S)

        public MessageLogDetailsProcessor(ServiceContext context)
        {
            this.context = context;
            
            MessageLogs = context.RepositoryFactory.Create<MessageLog>();
            MessageLogDetails = context.RepositoryFactory.CreateEx<MessageLogDetail>();
            MessageLogRels = context.RepositoryFactory.CreateEx<MessageLogRel>();
        }

        /// <summary>
        /// Created on first use and then reused for the lifetime of this processor and its context.
        /// </summary>
        private Services.IMessageContentService MessageContentService => messageContentService ?? (messageContentService = MessageContentServiceFactory.GetInstance(context));

        #endregion

        #region M E T H O D S

        /// <summary>
        /// Processes message logs till the last configured message log
        /// </summary>
        public void Process()
        {
            ConfigurationService configService = new ConfigurationService(context);
            // A missing checkpoint starts at 0, so every message log with Id above 0 is
            // considered.
            var lastProcessedMessageSeqNo = configService.GetIntegerSettingValue(LASTPROCESSEDMESSAGESEQUENCE, true, 0);
            var messageBatchSize = configService.GetIntegerSettingValue(PROCESSMESSAGEBATCHSIZE, false, 100);
            // Batch sizes below 10 are raised to 10. For example, a configured 5 becomes 10, while
            // 250 stays 250.
            messageBatchSize = messageBatchSize > 10 ? messageBatchSize : 10;

            List<MessageLog> unprocessedMessages = GetUnprocessedMessages(lastProcessedMessageSeqNo, messageBatchSize);

            // Skip messageLogDetails preparation for DSO_SER module
            List<MessageLog> filteredLogs = unprocessedMessages.Where(m => m.ModuleId.Equals("DSO_SER") == false).ToList();

            // True when nothing was fetched or every fetched log belongs to DSO_SER.
            if (filteredLogs?.Any() != true)
            {
                // The checkpoint moves past a batch made only of DSO_SER logs, so those logs are
                // not fetched again. When nothing was fetched, the checkpoint is left alone.
                var lastSkippedId = unprocessedMessages.LastOrDefault()?.Id;
                if (lastSkippedId != null)
                {
                    configService.SaveConfiguration(LASTPROCESSEDMESSAGESEQUENCE, lastSkippedId.ToString());
                    logger.Debug($"Last processed message sequence is {lastSkippedId}");
                }
                return;
            }

            var i = 0;
            foreach (var messageLog in filteredLogs)
            {
                ProcessMessageLogDetails(messageLog);

                // Update processed message sequence
                i++;
                // Saves the checkpoint after every 10th processed log. With 25 logs it is saved
                // after the 10th and the 20th, and the final save below covers the 25th.
                if (i == 10)
                {
                    configService.SaveConfiguration(LASTPROCESSEDMESSAGESEQUENCE, messageLog.Id.ToString());
                    logger.Debug($"Updated processed message sequence to {messageLog.Id}");
                    i = 0;
                }
            }

            // Update processed message sequence
            var lastSeqId = filteredLogs.LastOrDefault()?.Id;
            // The checkpoint is the last non-DSO_SER log. DSO_SER logs that come after it in the
            // batch stay above the checkpoint and are fetched again on the next run.
            if (lastSeqId != null)
            {
                configService.SaveConfiguration(LASTPROCESSEDMESSAGESEQUENCE, lastSeqId.ToString());
                logger.Debug($"Last processed message sequence is {lastSeqId}");
            }
        }

        public List<MessageLog> GetUnprocessedMessages(int lastProcessedMessageId, int batchSize)
        {
            List<MessageLog> unprocessedMessages = new List<MessageLog>();
            try
            {
                logger.Debug($"Retrieving Unprocessed messages after message SequenceNo '{lastProcessedMessageId}', in a batch of {batchSize}");
                // The missing-detail filter is applied before Take, so logs that already have a
                // sender application do not use up batch slots. Include loads Detail in the same
                // query, which ProcessMessageLogDetails then reads.
                unprocessedMessages = MessageLogs.GetAll()
                        .Where(m => m.Id > lastProcessedMessageId)
                        .OrderBy(x => x.Id)
                        .Include(x => x.Detail)
                        .Where(x => x.Detail == null || x.Detail.SenderApplication == null || x.Detail.SenderApplication.Trim() == string.Empty)
                        .Take(batchSize)
                        .ToList();
                logger.Debug($"Retrieved Unprocessed messages. Count={unprocessedMessages.Count()}");
            }
            catch (Exception ex)
            {
                // On failure an empty list is returned, so Process returns without moving the
                // checkpoint.
                logger.Error(ex);
            }
            return unprocessedMessages;
        }

        /// <summary>
        /// A log with no detail gets a new row keyed by its Id; an existing row is updated in
        /// place. Errors are logged only, so Process still advances the checkpoint past a log that
        /// failed.
        /// </summary>
        public void ProcessMessageLogDetails(MessageLog messageLog)
        {
            try
            {
                logger.Debug($"Retrieving MessageLogDetails for MessageLogId:'{messageLog.Id}'");
                var messageLogDetails = messageLog.Detail;
                if (messageLogDetails == null)
                {
                    logger.Debug($"Record NOT found! Adding MessageLogDetails entry...");
                    messageLogDetails = new MessageLogDetail { MessageLogId = messageLog.Id };
                    SetMessageLogDetails(messageLogDetails, messageLog);
                    MessageLogDetails.Add(messageLogDetails);
                }
                else
                {
                    logger.Debug($"Record found! Updating MessageLogDetails entry...");
                    SetMessageLogDetails(messageLogDetails, messageLog);
                    MessageLogDetails.Edit(messageLogDetails, messageLogDetails.MessageLogId);
                }
            }
            catch (Exception ex)
            {
                logger.Error($"Failed to fill MessageLogDetails for MessageLogId:'{messageLog.Id}'. Error: {ex.Message}");
            }
        }

        /// <summary>
        /// StUFMessageType is always copied from Operation. The four system fields are set only
        /// when the request content exists and TryGetSystems succeeds; otherwise they keep their
        /// previous values.
        /// </summary>
        private void SetMessageLogDetails(MessageLogDetail messageLogDetails, MessageLog messageLog)
        {
            messageLogDetails.StUFMessageType = messageLog.Operation;
            XElement content = MessageContentService.Get(messageLog, MessageType.Request, true);
            if(content != null)
            {
                if (MessageHelper.TryGetSystems(content, out var systems))
                {
                    messageLogDetails.SenderApplication = systems[0].Application;
                    messageLogDetails.SenderOrganization = systems[0].Organization;
                    messageLogDetails.ReceiverApplication = systems[1].Application;
                    messageLogDetails.ReceiverOrganization = systems[1].Organization;
                    logger.Debug($"SenderApplication: '{messageLogDetails.SenderApplication}' SenderOrganization: '{messageLogDetails.SenderOrganization}' ReceiverApplication: '{messageLogDetails.ReceiverApplication}' ReceiverOrganization: '{messageLogDetails.ReceiverOrganization}'");
                }
            }
        }

        #endregion
    }
}
