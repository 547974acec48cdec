/*
 * Handles a delete request for social media messages by closing each matching Twitter conversation
 * in the store and then replying to the sender. A Twitter entry qualifies when it has an Id that
 * resolves to a configured account. For each one, the handler saves a contact entity and records
 * the message as a user-reply history row linked to that contact. It then saves the contact again
 * as closed with an end time. A success response follows the loop. Any exception is logged and
 * answered with a business exception message to the request's return address instead.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SocialMedia.Messages;
using log4net;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.SocialMedia.Entities;
using System.Linq;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Repository;

namespace Dorneno.Kcs.SocialMedia.Twitter
{
    /// <summary>
    /// Receives DeleteSocialMediaMessageRequest through the Rebus IHandleMessages contract; the bus
    /// given to the constructor is used for every reply.
    /// </summary>
    public class DeleteSocialMediaMessageHandler : IHandleMessages<DeleteSocialMediaMessageRequest>
    {
        private readonly IBus _bus;

        /// <summary>
        /// Bus instance to send answers
        /// </summary>
        public IBus Bus
        {
            get { return _bus; }
        }

        private ILog _logger;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="bus"></param>
        public DeleteSocialMediaMessageHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(DeleteSocialMediaMessageHandler));
        }

        public async Task Handle(DeleteSocialMediaMessageRequest requestMessage)
        {
            try
            {
                // A null or empty list skips all persistence but still reaches the success reply.
                // Convert.ToInt16 throws OverflowException for more than 32767 entries, which is
                // caught below and becomes an exception message.
                if (requestMessage.SocialMediaMessageList != null && Convert.ToInt16(requestMessage.SocialMediaMessageList.Count) > 0)
                {
                    // Both managers are disposed only after every entry has been processed, so all
                    // entries go through one persistence manager.
                    using (PersistenceManager pm = new PersistenceManager())
                    {
                        using (IPersistenceManager persistenceManager = pm.CdrPersistenceManager())
                        {
                            foreach (SocialMediaDto socialMediaMessage in requestMessage.SocialMediaMessageList)
                            {
                                // Entries of another type, or with a null or empty Id, are skipped
                                // silently and do not change the success result.
                                if ((socialMediaMessage.Type == SocialMediaType.Twitter) && (!string.IsNullOrEmpty(socialMediaMessage.Id)))
                                {
                                    // An Id that maps to no configured account gives null, and the
                                    // entry is skipped.
                                    TwitterSetting twitterSetting = HandlerSettings.TwitterSettings.GetSettingByMessageId(socialMediaMessage.Id);
                                    if (twitterSetting != null)
                                    {
                                        using (var twitterHelper = new TwitterHelper(twitterSetting))
                                        {
                                            // The request's UserId, not the message author's, is
                                            // passed in when the contact is built.
                                            SocialMediaContact socialMediaContact = twitterHelper.ToSocialMediaContactEntity(socialMediaMessage, requestMessage.UserId);
                                            persistenceManager.Save<SocialMediaContact>(socialMediaContact);

                                            SocialMediaContactHistory socialMediaContactHistory = new SocialMediaContactHistory();
                                            // A null Message, or a null Message.User further down,
                                            // throws here. That aborts the remaining entries and
                                            // sends the exception message instead of success,
                                            // while entries processed earlier have already been
                                            // passed to Save.
                                            socialMediaContactHistory.Message = socialMediaMessage.Message.Message;
                                            socialMediaContactHistory.MediaType = socialMediaMessage.Message.MediaType;
                                            if (socialMediaMessage.Message.MediaList != null &&
                                                socialMediaMessage.Message.MediaList.Any())
                                            {
                                                // Media items are joined with a pipe, e.g. two items
                                                // a and b become a|b; with no media, MediaData is
                                                // left unset.
                                                socialMediaContactHistory.MediaData = string.Join("|", socialMediaMessage.Message.MediaList);
                                            }
                                            socialMediaContactHistory.MessageId = socialMediaMessage.Message.Id;
                                            socialMediaContactHistory.ReplyBy = SocialMediaReplyBy.User;
                                            socialMediaContactHistory.MessageDateTime = socialMediaMessage.Message.DateTime;
                                            socialMediaContactHistory.UserId = socialMediaMessage.Message.User.Id;
                                            socialMediaContactHistory.UserName = socialMediaMessage.Message.User.Name;
                                            // The contact Id is read after the first Save, so the
                                            // history row points at the contact as it stands once
                                            // saved.
                                            socialMediaContactHistory.SocialMediaContactId = socialMediaContact.Id;
                                            persistenceManager.Save<SocialMediaContactHistory>(socialMediaContactHistory);

                                            // The same contact is saved a second time, after its
                                            // history row, with Closed status and the current
                                            // local time.
                                            socialMediaContact.CurrentStatus = SocialMediaStatus.Closed;
                                            socialMediaContact.EndDate = DateTime.Now;
                                            persistenceManager.Save<SocialMediaContact>(socialMediaContact);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Reached whether or not any entry matched, so Success only means that no
                // exception occurred.
                await SendDeleteSocialMediaMessageResponse(requestMessage, ActionResult.Success);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // Without a bus the error is only logged, and the sender gets no reply at all.
                if (Bus != null)
                {
                    BusinessExceptionMessage messageToReturn = ExceptionTransmitter.GetMessageUsingException<SocialMediaBusinessExceptionMessage>(requestMessage, ex);
                    await AldevikBus.Send(Bus, requestMessage.ReturnAddress, messageToReturn);
                }
            }
        }

        private async Task SendDeleteSocialMediaMessageResponse(DeleteSocialMediaMessageRequest requestMessage, ActionResult result)
        {
            // MessageId is taken from the Rebus correlation id header of the message being
            // handled, so this must run inside that message's context.
            DeleteSocialMediaMessageResponse responseMessage = new DeleteSocialMediaMessageResponse
            {
                Handler = this.GetType().FullName,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                Result = result,
                SessionId = requestMessage.SessionId,
                UniqueId = requestMessage.UniqueId
            };
            // The object returned by InstantiateFrom, built from the request, is what gets sent,
            // not responseMessage itself.
            DeleteSocialMediaMessageResponse message = responseMessage.InstantiateFrom<DeleteSocialMediaMessageRequest, DeleteSocialMediaMessageResponse>(requestMessage);

            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, message);

        }
    }
}
