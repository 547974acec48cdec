/*
 * Answers a pending e-mail count request by counting the INBOX message ids of the user's default
 * mailboxes that also appear in the mailboxes the user has rights to, then sending the result to
 * the e-mail hub queue. Handle moves the work to a thread-pool thread. FetchPendingCount gathers
 * per-mailbox totals and, through an out dictionary, the message ids of each mailbox.
 * FetchPendingEmailsCount then counts how many of the user's mail relationships point at those ids
 * and appends these per-user entries after the totals. The response is sent even when counting
 * fails, carrying whatever was gathered.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.Email.Entities;
using Dorneno.Kcs.Email.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Email.EWS
{
    public class PendingEmailsHandler : IHandleMessages<FetchPendingEmailCountRequest>
    {
        private IBus _bus;
        private ILog _logger;
        
        public PendingEmailsHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof (PendingEmailsHandler));
        }

        /// <summary>
        /// The count runs on a thread-pool thread; the Task.Run task completes after the response
        /// has been sent.
        /// </summary>
        public async Task Handle(FetchPendingEmailCountRequest message)
        {
            await Task.Run(() =>
            {
                this.FetchPendingEmailsCount(message);
            });
        }

        /// <summary>
        /// Builds the response and sends it to the e-mail hub queue rather than replying; MessageId
        /// takes the correlation id header of the message being handled, which lets the receiver
        /// match the counts to its request.
        /// </summary>
        private async Task SendpendingTaskDtoListResponse(List<PendingItemsCountDto> pendingItemsCountDtoList, int totalCount)
        {
            FetchPendingItemCountResponse response = new FetchPendingItemCountResponse()
            {
                Handler = this.GetType().FullName,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                PendingItemsCountDtoList = pendingItemsCountDtoList,
                TotalCount = totalCount
            };
            await AldevikBus.Send(_bus, HubQueueName.EMAIL, response);
        }

        private void FetchPendingEmailsCount(FetchPendingEmailCountRequest message)
        {
            List<PendingItemsCountDto> pendingItemsCountDtoList = new List<PendingItemsCountDto>();
            int totalCount = 0;

            _logger.Debug("FetchPendingEmailsCount Started.");
            try
            {
                Dictionary<PendingItemsCountDto, List<string>> idList;
                // totalCount is an out argument, so it is written during the call; idList maps a
                // per-user entry that starts with Count 0 to the INBOX ids of each counted
                // mailbox.
                pendingItemsCountDtoList = FetchPendingCount(message.UserId, message.UICulture, out totalCount, out idList);
                List<UserMailRelationship> userMailRelationshipList = Helper.GetUserMailRelationshipList(message.UserId);
                // Each relationship that carries an id adds one to every mailbox whose INBOX ids
                // contain it, so a duplicate relationship counts twice and an id found in two
                // mailboxes counts in both.
                foreach (UserMailRelationship userMailRelationship in userMailRelationshipList)
                {
                    if(!string.IsNullOrEmpty(userMailRelationship.EmailUniqueId))
                    {
                        // Ids without a '|' are compared as they are; others go through
                        // Helper.ParseId first.
                        string messageId = !userMailRelationship.EmailUniqueId.Contains('|') ? userMailRelationship.EmailUniqueId : Helper.ParseId(userMailRelationship.EmailUniqueId);
                        foreach (KeyValuePair<PendingItemsCountDto, List<string>> pair in idList)
                        {
                            pair.Key.Count = pair.Value.Contains(messageId) ? pair.Key.Count + 1 : pair.Key.Count;
                        }
                    }
                }
                // Per-user entries go after the per-mailbox totals. Example: mailbox M has INBOX
                // ids a, b and c, and the user's relationships hold a and z, so the list gets (M,
                // empty UserID, 3) then (M, user, 1), with a total of 3.
                foreach (KeyValuePair<PendingItemsCountDto, List<string>> pair in idList)
                {
                    pendingItemsCountDtoList.Add(pair.Key);
                }
            }
            catch (Exception ex)
            {
                // The response below is still sent, holding only what was gathered before the
                // failure.
                _logger.Error(ex);
            }

            // Waited for, so this method returns after the send and a send failure fails the message.
            SendpendingTaskDtoListResponse(pendingItemsCountDtoList, totalCount).GetAwaiter().GetResult();
            _logger.Debug("FetchPendingEmailsCount Ended.");
        }

        private List<PendingItemsCountDto> FetchPendingCount(string userId, string uiCulture, out int totalCount, out Dictionary<PendingItemsCountDto, List<string>> idList)
        {
            List<PendingItemsCountDto> dtoList = new List<PendingItemsCountDto>();
            totalCount = 0;
            idList = new Dictionary<PendingItemsCountDto, List<string>>();

            List<string> mailboxIdList = Helper.GetDefaultMailboxForUser(userId);
            List<string> mailIdListFromEws = Helper.GetMailboxIdsByRights(userId, uiCulture);
            foreach (var emailBoxId in mailboxIdList)
            {
                using (EWSClient ewsClient = new EWSClient(emailBoxId))
                {
                    // A mailbox is counted only if it also appears in the rights list, matched
                    // exactly and case-sensitively; a null or empty rights list skips every
                    // mailbox, though a client is still opened and disposed for each one.
                    if (mailIdListFromEws != null && mailIdListFromEws.Any() && mailIdListFromEws.IndexOf(emailBoxId) != -1)
                    {
                        _logger.Debug("getting count for mailbox: " + emailBoxId);
                        List<string> messageIdList = ewsClient.GetEmailIdList(emailBoxId, "INBOX");
                        // Mailboxes with no INBOX ids add no entries and nothing to the total.
                        if (messageIdList != null && messageIdList.Any())
                        {
                            totalCount += messageIdList.Count;
                            idList.Add(new PendingItemsCountDto { ItemType = PendingItemType.Email, Count = 0, UserID = userId, ObjectSource = emailBoxId }, messageIdList);
                            dtoList.Add(new PendingItemsCountDto { ItemType = PendingItemType.Email, Count = messageIdList.Count, UserID = string.Empty, ObjectSource = emailBoxId });
                            _logger.Debug("inbox count: " + messageIdList.Count);
                        }
                    }
                }
            }

            return dtoList;
        }
    }
}
