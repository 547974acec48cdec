/*
 * Handles ReplyMessageRequest bus messages by sending an agent's reply to WhatsApp and reporting
 * the outcome back to the requester. After a successful send it answers with Success, then records
 * the received messages and the sent reply as SocialMediaContactHistory rows in one persistence
 * session. A failed send gets an Exception response instead, as does a request that is not for
 * WhatsApp or has no ReplyMessage.
 */
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Entities;
using Dorneno.Kcs.SocialMedia.Messages;
using log4net;
using NHibernate.Linq;
using System;
using System.Linq;
using System.Threading.Tasks;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.SocialMedia.WhatsApp
{
    [Schema(ClassType.Handler)]
    public class ReplyMessageHandler : IHandleMessages<ReplyMessageRequest>
    {

        #region Fields

        private readonly IBus _bus;
        private ILog _logger;
        #endregion


        #region Public properties

        public IBus Bus
        {
            get { return _bus; }
        }

        #endregion
        public ReplyMessageHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(ReplyMessageHandler)); 
        }

        /// <summary>
        /// Any exception is only logged and no response is sent from the catch block. The Success
        /// response goes out before the history rows are saved, so a save failure after it leaves
        /// Success reported with nothing, or only part, stored.
        /// </summary>
        public async Task Handle(ReplyMessageRequest message)
        {
            try
            {
                _logger.Debug(">> ReplyMessageRequest");
                if (message.Type == SocialMediaType.WhatsApp && message.ReplyMessage != null)
                {
                    _logger.DebugFormat("ParentMessageId: {0}", message.ReplyMessage.ParentMessageId);
                    // The WhatsApp setting is chosen by the ParentMessageId of the message being
                    // answered.
                    var whatsAppSetting = HandlerSettings.WhatsAppSettings.GetSettingByMessageId(message.ReplyMessage.ParentMessageId);
                    using (var whatsAppHelper = new WhatsAppApiHelper(whatsAppSetting))
                    {
                        bool isSent = whatsAppHelper.SendReplyMessage(message);
                        _logger.DebugFormat("isSent: {0}", isSent);
                       
                        if (isSent)
                        {
                            SocialMediaMessageDto repMessage = WhatsAppApiHelper.ToReplyMessage(message);
                            // Success is reported to the requester before any history row is
                            // written.
                            await SendReplyMessageResponse(repMessage, message, ActionResult.Success);

                            using (var persistenceManager = new PersistenceManager())
                            {
                                using (var cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                                {
                                    if (message.ReceiveMessageList != null && message.ReceiveMessageList.Any())
                                    {
                                        SocialMediaContactHistory recvMessage = null;
                                        foreach (var receivedMessage in message.ReceiveMessageList)
                                        {
                                            recvMessage = SocialMediaContactHistory.FromDto(receivedMessage);
                                            // Received message text is cut to its first 3499
                                            // characters before saving; a 5000-character message
                                            // is stored as characters 0 to 3498.
                                            if (recvMessage.Message.Length > 3499)
                                            {
                                                recvMessage.Message = recvMessage.Message.Substring(0, 3499);
                                            }
                                            cdrPersistenceManager.Save(recvMessage);
                                        }
                                    }

                                    var sendMsg = new SocialMediaContactHistory();
                                    sendMsg.Message = message.ReplyMessage.Message;
                                    sendMsg.MediaType = message.ReplyMessage.MediaType;
                                    if (message.ReplyMessage.MediaList != null && message.ReplyMessage.MediaList.Any())
                                    {
                                        // Media entries are stored as one pipe-separated string,
                                        // e.g. ["a.jpg","b.jpg"] becomes "a.jpg|b.jpg"; without
                                        // media, MediaData is left unset.
                                        sendMsg.MediaData = string.Join("|", message.ReplyMessage.MediaList);
                                    }

                                    sendMsg.MessageId = message.MessageId;
                                    // The outgoing row is marked as a user reply, stamped with
                                    // local time at save and linked to the contact through
                                    // ReplyMessage.HandlingId.
                                    sendMsg.ReplyBy = SocialMediaReplyBy.User;
                                    sendMsg.MessageDateTime = DateTime.Now;
                                    sendMsg.UserId = message.UserId;
                                    sendMsg.UserName = message.ReplyMessage.UserName;
                                    sendMsg.SocialMediaContactId = message.ReplyMessage.HandlingId;
                                    cdrPersistenceManager.Save(sendMsg);

                                }
                            }
                        }
                        else
                        {
                            await SendReplyMessageResponse(null, message, ActionResult.Exception);
                        }
                        
                        _logger.Debug("<< ReplyMessageRequest");
                        // Returning here skips the Exception response below. That response is
                        // reached only when the request is not a WhatsApp request carrying a
                        // ReplyMessage.
                        return;
                    }
                }
                await SendReplyMessageResponse(null, message, ActionResult.Exception);
                _logger.Debug("<< ReplyMessageRequest");
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// MessageId is read from the Rebus correlation header of the message being handled, so
        /// this must run inside a Rebus message context. The response is built from the request
        /// through InstantiateFrom. It is sent to ReturnAddress only when FromHandler is empty;
        /// otherwise nothing is sent.
        /// </summary>
        private async Task SendReplyMessageResponse(SocialMediaMessageDto replyMessageDto, Message message, ActionResult result)
        {
            var replyResponse = new ReplyMessageResponse
            {
                Handler = this.GetType().FullName,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"],
                ReplyMessage = replyMessageDto,
                SessionId = message.SessionId,
                UniqueId = message.UniqueId,
                Result = result
            };
            var responseMessage = MessageExtension.InstantiateFrom<Message, ReplyMessageResponse>(replyResponse, message);

            if (string.IsNullOrEmpty(message.FromHandler))
            {
                await AldevikBus.Send(Bus, message.ReturnAddress, responseMessage);
            }
        }
    }
}
