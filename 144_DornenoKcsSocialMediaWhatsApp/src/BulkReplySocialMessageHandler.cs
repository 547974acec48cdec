/*
 * Handles a bulk reply request by sending each WhatsApp reply through WhatsAppApiHelper and then
 * storing the conversation history for it. For each usable item, the parent message id picks the
 * WhatsApp setting. After a send that succeeds and yields a message id, the parent message detail
 * is fetched, and each history entry that is not phone-call data and not yet stored for the
 * handling id becomes a SocialMediaContactHistory record. One response carrying None or Success is
 * sent for the whole batch. An exception instead sends a business exception message to the return
 * address.
 */
using log4net;
using System;
using Rebus.Bus;
using Rebus.Handlers;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using Rebus.Pipeline;
using Dorneno.Kcs.SocialMedia.Messages;
using Dorneno.Kcs.SocialMedia.Dtos;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.SocialMedia.Entities;
using Dorneno.Kcs.Core.Repository;

namespace Dorneno.Kcs.SocialMedia.WhatsApp
{
    public class BulkReplySocialMessageHandler : IHandleMessages<BulkReplyMessageRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;
        public IBus Bus
        { get { return _bus; } }
        public BulkReplySocialMessageHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(BulkReplySocialMessageHandler));
        }

        public async Task Handle(BulkReplyMessageRequest message)
        {
            try
            {
                // Starts as None and becomes Success as soon as one item is sent and processed.
                // Later items that fail never reset it, so Success means at least one reply went
                // out, not that all did.
                var result = ActionResult.None;
                // Convert.ToInt16 throws OverflowException when there are more than 32767 items.
                // The catch below then answers with an exception message instead of a response.
                if (message != null && message.SocialMediaBulkReplyMessageDto != null && Convert.ToInt16(message.SocialMediaBulkReplyMessageDto.Count) > 0)
                {
                    foreach (SocialMediaBulkReplyMessageDto item in message.SocialMediaBulkReplyMessageDto)
                    {
                        // Items for other social media types, or with an empty message or parent
                        // message id, are skipped and leave the result unchanged.
                        if (item.ReplyMessage.Type == SocialMediaType.WhatsApp && !string.IsNullOrEmpty(item.ReplyMessage.Message) && !string.IsNullOrEmpty(item.ReplyMessage.ParentMessageId))
                        {
                            string messageId = string.Empty;
                            // The parent message id selects the configured WhatsApp account that
                            // sends the reply. When no setting matches, the item is skipped.
                            var setting = HandlerSettings.WhatsAppSettings.GetSettingByMessageId(item.ReplyMessage.ParentMessageId);
                            if (setting != null)
                            {
                                using (WhatsAppApiHelper whatsAppApiHelper = new WhatsAppApiHelper(setting))
                                {
                                    ReplyMessageRequest request = new ReplyMessageRequest()
                                    {
                                        ReplyMessage = item.ReplyMessage,
                                        ReceiveMessageList = item.ReceiveMessageList
                                    };

                                    // After this call the request's MessageId is taken as the id
                                    // of the sent message, and its ReplyMessage is copied back
                                    // onto the item.
                                    bool sent = whatsAppApiHelper.SendReplyMessage(request);

                                    messageId = request.MessageId;
                                    if (sent && !string.IsNullOrEmpty(messageId))
                                    {
                                        item.ReplyMessage = request.ReplyMessage;

                                        List<SocialMediaContactHistory> lstSocialMediaConatctHistory = new List<SocialMediaContactHistory>();

                                        WhatsAppDto WhatsAppDto = new WhatsAppDto();
                                        // History is fetched for the handling message's parent
                                        // message, so it covers the whole conversation and not
                                        // only the new reply.
                                        WhatsAppDto.Id = item.HandlingMessage.MessageParentId;
                                        WhatsAppDto whatsAppDto = whatsAppApiHelper.FetchDetail(WhatsAppDto);
                                        // The history already stored for this handling id is
                                        // loaded first, so entries that are already saved are not
                                        // saved again.
                                        List<SocialMediaContactHistoryDto> lstSocialMediaContactHistoryDto = whatsAppApiHelper.SearchSocialMediaContactHistory(item.ReplyMessage.HandlingId);

                                        if (whatsAppDto.MessageHistoryList != null && whatsAppDto.MessageHistoryList.Any())
                                        {
                                            using (PersistenceManager persistenceManager = new PersistenceManager())
                                            {
                                                using (var pm = persistenceManager.CdrPersistenceManager())
                                                {
                                                    foreach (var whatsAppMessage in whatsAppDto.MessageHistoryList)
                                                    {
                                                        // Phone call entries are left out of the contact
                                                        // history.
                                                        if (!whatsAppMessage.IsPhoneCallData)
                                                        {
                                                            // Matching is by message id against the stored
                                                            // history, so an entry is added only when no stored
                                                            // record has the same MessageId.
                                                            if ((from x in lstSocialMediaContactHistoryDto where x.MessageId == whatsAppMessage.Id select x).Any() == false)
                                                            {
                                                                SocialMediaContactHistory whatsAppContactHistory = new SocialMediaContactHistory();
                                                                whatsAppContactHistory.SocialMediaContactId = item.ReplyMessage.HandlingId;
                                                                whatsAppContactHistory.MessageId = whatsAppMessage.Id;
                                                                whatsAppContactHistory.Message = whatsAppMessage.Message;
                                                                whatsAppContactHistory.MediaType = whatsAppMessage.MediaType;
                                                                if (whatsAppMessage.MediaList != null && whatsAppMessage.MediaList.Any())
                                                                {
                                                                    // Media entries are joined with a pipe into one
                                                                    // string, so entries a and b become a|b. With no
                                                                    // media, MediaData stays unset.
                                                                    whatsAppContactHistory.MediaData = string.Join("|", whatsAppMessage.MediaList);
                                                                }
                                                                whatsAppContactHistory.MessageDateTime = whatsAppMessage.DateTime;

                                                                // The entry whose id equals the id just sent is the
                                                                // new reply, so it is marked as a handler reply by
                                                                // the requesting user. Every other entry keeps the
                                                                // user and reply-by values from the fetched history.
                                                                if (messageId == whatsAppMessage.Id)
                                                                {
                                                                    whatsAppContactHistory.ReplyBy = SocialMediaReplyBy.Handler;
                                                                    whatsAppContactHistory.UserId = message.UserId;
                                                                    whatsAppContactHistory.UserName = message.LogOnName;
                                                                }
                                                                else
                                                                {
                                                                    whatsAppContactHistory.UserId = whatsAppMessage.User.Id;
                                                                    whatsAppContactHistory.UserName = whatsAppMessage.User.Name;
                                                                    whatsAppContactHistory.MessageDateTime = whatsAppMessage.DateTime;
                                                                    whatsAppContactHistory.ReplyBy = whatsAppMessage.ReplyBy;
                                                                }
                                                                lstSocialMediaConatctHistory.Add(whatsAppContactHistory);
                                                            }
                                                        }
                                                    }
                                                    // All new records are saved in one call. The list
                                                    // can be empty when every entry was already stored.
                                                    pm.Save(lstSocialMediaConatctHistory);
                                                }
                                            }
                                        }
                                        result = ActionResult.Success;
                                    }
                                }
                            }
                        }
                    }
                }
                // Runs once after all items are processed. It is skipped when an exception reaches
                // the catch, which sends an exception message instead.
                await SendBulkReplySocialMediaResponse(message, result);

            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                if (Bus != null)
                {
                    BusinessExceptionMessage businessExceptionMessage = Dorneno.Kcs.Core.Exceptions.ExceptionTransmitter.GetMessageUsingException<SocialMediaBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, message.ReturnAddress, businessExceptionMessage);
                }
            }
        }
        private async Task SendBulkReplySocialMediaResponse(BulkReplyMessageRequest requestMessage, ActionResult result)
        {
            BulkReplyMessageResponse response = new BulkReplyMessageResponse()
            {
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                Result = result,
                SessionId = requestMessage.SessionId,
                UniqueId = requestMessage.UniqueId
            };
            var replyMessage = response.InstantiateFrom(requestMessage);
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, replyMessage);
        }
    }
}
