/*
 * Handles a Facebook reply request. It posts the reply through FacebookHelper, reports the outcome
 * on the bus and then records the conversation in the contact history store. Handle calls
 * SendReplyMessage first: a null result produces a FAILED response and nothing is stored, and
 * otherwise a SUCCEED response goes out before any history is saved. The received messages listed
 * in the request are saved first, with their parent comment ids rewritten for comment replies,
 * followed by one new history row for the reply itself. Responses go back only to requests without
 * a FromHandler value, so a reply queued by StopHandlingMessageHandler is processed without an
 * answer.
 */
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Entities;
using Dorneno.Kcs.SocialMedia.Messages;
using log4net;
using System;
using System.Linq;
using System.Threading.Tasks;
using Rebus.Bus;

namespace Dorneno.Kcs.SocialMedia.Facebook
{
    [Schema(ClassType.Handler)]
    public class ReplyMessageHandler :
        Rebus.Handlers.IHandleMessages<ReplyMessageRequest>
    {
        /// <summary>
        /// Injected bus, used by the response sender through AldevikBus.Send.
        /// </summary>
        private readonly IBus _bus;
        private ILog _logger;
        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }
        public ReplyMessageHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(ReplyMessageHandler));
        }

        /// <summary>
        /// Requests that are not Facebook or have no ReplyMessage are ignored and get no response.
        /// </summary>
        public async System.Threading.Tasks.Task Handle(ReplyMessageRequest message)
        {
            try
            {
                if (message.Type == SocialMediaType.Facebook)
                {
                    if ( message.ReplyMessage != null)
                    {
                        var sendReplyMessage = this.SendReplyMessage(message);
                        // SendReplyMessage returns null both when no Facebook setting matches and
                        // when sending throws, so both cases give the same FAILED response.
                        if (sendReplyMessage == null)
                        {
                            await this.SendReplyMessageResponse(null, message, ActionResult.FAILED);
                            return;
                        }
                        // The success response is sent before the history is written, so a later
                        // persistence error is only logged and the caller still sees SUCCEED.
                        await this.SendReplyMessageResponse(sendReplyMessage, message, ActionResult.SUCCEED);
                        {
                            using (var persistenceManager = new Core.Repository.PersistenceManager())
                            {
                                using (var cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                                {
                                    SocialMediaContactHistory contactHistory = null;
                                    // Received messages are stored first, each as its own history
                                    // row.
                                    if (message.ReceiveMessageList != null && message.ReceiveMessageList.Any())
                                    {
                                        foreach (SocialMediaContactHistoryDto item in message.ReceiveMessageList)
                                        {
                                            //Receive message comment id is "parentpostid_commentid"
                                            //Facebook reply message need just commentid
                                            string commentId = FacebookHelper.ToCommentId(item.MessageId);
                                            // For a comment reply, the received comment that is
                                            // the reply's parent becomes a thread root with no
                                            // parent, and every other received comment is attached
                                            // to that parent; for example, with ParentCommentId
                                            // C1, received comments C1 and C2 are saved with
                                            // parents null and C1.
                                            if (sendReplyMessage.IsMessageCommentReply)
                                            {
                                                if (commentId == sendReplyMessage.ParentCommentId)
                                                {
                                                    item.ParentCommentId = null;
                                                }
                                                else
                                                {
                                                    item.ParentCommentId = sendReplyMessage.ParentCommentId;
                                                }
                                            }
                                            contactHistory = SocialMediaContactHistory.FromDto(item);
                                            cdrPersistenceManager.Save<SocialMediaContactHistory>(contactHistory);
                                        }
                                    }
                                    // The variable is reused for the reply's own row, which is
                                    // saved after all received rows.
                                    contactHistory = new SocialMediaContactHistory();
                                    contactHistory.Message = sendReplyMessage.Message;
                                    contactHistory.MediaType = sendReplyMessage.MediaType;
                                    if (sendReplyMessage.MediaList != null && sendReplyMessage.MediaList.Any())
                                    {
                                        // Media entries are stored as one pipe-separated string,
                                        // so entries a and b become a|b; with no media, MediaData
                                        // is left unset.
                                        contactHistory.MediaData = string.Join("|", sendReplyMessage.MediaList);
                                    }

                                    contactHistory.MessageId = sendReplyMessage.Id;
                                    contactHistory.ReplyBy = SocialMediaReplyBy.Handler;
                                    // Server local time, not UTC.
                                    contactHistory.MessageDateTime = DateTime.Now;
                                    contactHistory.UserId = message.UserId;
                                    contactHistory.UserName = message.LogOnName;
                                    // HandlingId ties the reply row to its contact;
                                    // StopHandlingMessageHandler puts the contact Id here for its
                                    // chat-end message.
                                    contactHistory.SocialMediaContactId = message.ReplyMessage.HandlingId;
                                    if (sendReplyMessage.ParentCommentId != null)
                                    {
                                        contactHistory.ParentCommentId = sendReplyMessage.ParentCommentId;
                                    }
                                    cdrPersistenceManager.Save<SocialMediaContactHistory>(contactHistory);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends here and is only logged, including one raised after the
                // SUCCEED response; this path sends no failure response.
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Picks the Facebook setting that belongs to the reply's ParentMessageId and sends through
        /// a FacebookHelper that is disposed afterwards; no matching setting or any error yields
        /// null.
        /// </summary>
        private SocialMediaMessageDto SendReplyMessage(ReplyMessageRequest message)
        {
            SocialMediaMessageDto socialMediaMessageDto = null;
            try
            {
                var setting = HandlerSettings.FacebookSettings.GetSettingByMessageId(message.ReplyMessage.ParentMessageId);
                if (setting != null)
                {
                    using (var facebookHelper = new FacebookHelper(setting))
                    {
                        socialMediaMessageDto = facebookHelper.SendReplyMessage(message);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return socialMediaMessageDto;
        }

        /// <summary>
        /// Reads the Rebus correlation id header of the message being handled, so it only works
        /// while a handler is running.
        /// </summary>
        private async Task SendReplyMessageResponse(SocialMediaMessageDto replyMessageDto, Message message, ActionResult result)
        {
            var replyMessageResponse = new ReplyMessageResponse
            {
                Handler = GetType().FullName,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"],
                ReplyMessage = replyMessageDto,
                SessionId = message.SessionId,
                UniqueId = message.UniqueId,
                Result = result
            }.InstantiateFrom(message);

            // Requests carrying a FromHandler value get no response at all.
            if (string.IsNullOrEmpty(message.FromHandler))
            {
                await AldevikBus.Send(Bus, message.ReturnAddress, replyMessageResponse);
            }
        }
    }
}
