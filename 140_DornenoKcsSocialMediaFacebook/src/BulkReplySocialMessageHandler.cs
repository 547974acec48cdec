/*
 * Handles a bulk reply request by posting each qualifying Facebook reply through a FacebookHelper
 * built from the page setting that matches the reply's message id, then saving the sent message,
 * and finally sending one BulkReplyMessageResponse back to the request's return address. Private
 * replies go to a user id taken from the contact history or from the reply itself, while public
 * replies are posted as a comment on the message id. Any exception is logged and turned into a
 * SocialMediaBusinessExceptionMessage sent to the same return address instead of the normal
 * response.
 */
namespace Dorneno.Kcs.SocialMedia.Facebook
{
    using System;
    using log4net;
    using System.Linq;
    using Core.Messages;
    using Rebus.Bus;
    using System.Threading.Tasks;
    using Messages;
    using Rebus.Handlers;
    using Rebus.Pipeline;
    using Core.Exceptions;
    using NHibernate;
    using SocialMedia.Entities;

    public class BulkReplySocialMessageHandler : IHandleMessages<Messages.BulkReplyMessageRequest>
    {
        private readonly IBus _bus;

        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }

        private ILog _logger;

        public BulkReplySocialMessageHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(BulkReplySocialMessageHandler)); 
        }

        /// <summary>
        /// Only one response is sent per request, after the whole list has been walked; an
        /// exception on any item abandons the remaining items and replaces the response with an
        /// exception message.
        /// </summary>
        public async Task Handle(BulkReplyMessageRequest message)
        {
            try
            {
                // Stays ErrorInComponent unless at least one item passes the Facebook, text and id
                // checks, and such an item sets Successful even when no page setting is found or
                // no user id can be resolved. Example: two items, the first of another type and
                // the second a Facebook reply with text and id, give Successful; an empty list
                // gives ErrorInComponent.
                ActionResult succeeded = ActionResult.ErrorInComponent; // represent that function has not started yet.
               
                if (message != null && message.SocialMediaBulkReplyMessageDto != null && Convert.ToInt16(message.SocialMediaBulkReplyMessageDto.Count) > 0)
                {
                    foreach (Dtos.SocialMediaBulkReplyMessageDto socialMediaBulkReplyMessageDto in message.SocialMediaBulkReplyMessageDto)
                    {
                        // Items of other types, or with empty text or id, are skipped without any
                        // effect on the result.
                        if (socialMediaBulkReplyMessageDto.ReplyMessage.Type == Dtos.SocialMediaType.Facebook && !string.IsNullOrEmpty(socialMediaBulkReplyMessageDto.ReplyMessage.Message) && !string.IsNullOrEmpty(socialMediaBulkReplyMessageDto.ReplyMessage.Id))
                        {
                            string postResponse = string.Empty;
                            // The page setting is chosen from the reply's message id; with no
                            // match the item is passed over without posting or saving.
                            FacebookSetting facebookSetting = HandlerSettings.FacebookSettings.GetSettingByMessageId(socialMediaBulkReplyMessageDto.ReplyMessage.Id);
                            if (facebookSetting != null)
                            {
                                // The helper is created and disposed once per item, and only when
                                // a page setting was found.
                                using (FacebookHelper facebookHelper = new FacebookHelper(facebookSetting))
                                {

                                    // Check for bulk reply for private message or public sms
                                    // In case of private message : find user id from contact history
                                    if (socialMediaBulkReplyMessageDto.ReplyMessage.IsPrivate)
                                    {
                                        string fecebookUserId = string.Empty;
                                        // Takes the UserId of the first history entry whose
                                        // ReplyBy is User and stops there, ignoring later entries.
                                        foreach (Dtos.SocialMediaContactHistoryDto socialMediaContactHistoryDto in socialMediaBulkReplyMessageDto.ReceiveMessageList)
                                        {
                                            if (socialMediaContactHistoryDto.ReplyBy == Dtos.SocialMediaReplyBy.User)
                                            {
                                                fecebookUserId = socialMediaContactHistoryDto.UserId;
                                                break;
                                            }
                                        }
                                        // for Instagram and Messenger case
                                        if (string.IsNullOrEmpty(fecebookUserId))
                                        {
                                            // Falls back to the reply's own SocialUserId when no
                                            // history entry qualifies.
                                            fecebookUserId = socialMediaBulkReplyMessageDto.ReplyMessage.SocialUserId;
                                        }

                                        // With neither source giving an id, nothing is posted or
                                        // saved for this private reply.
                                        if (!string.IsNullOrEmpty(fecebookUserId))
                                        {
                                            postResponse = facebookHelper.PostFacebookPrivateMessage(fecebookUserId, socialMediaBulkReplyMessageDto.ReplyMessage.Message);
                                            // The save receives the raw post response together
                                            // with the whole request, not just this item.
                                            facebookHelper.SavePrivateMessageAfterBulkReply(socialMediaBulkReplyMessageDto.HandlingMessage.UserId, message, postResponse);                              
                                        }
                                    }
                                    else // In case of Public Message
                                    {
                                        // Public replies comment on the item identified by
                                        // ReplyMessage.Id, the same id used to pick the page
                                        // setting.
                                        postResponse = facebookHelper.PostFacebookPublicComment(socialMediaBulkReplyMessageDto.ReplyMessage.Id, socialMediaBulkReplyMessageDto.ReplyMessage.Message);
                                        facebookHelper.SavePublicMessageAfterBulkReply(socialMediaBulkReplyMessageDto, message, postResponse);
                                    }
                                }
                            }
                            succeeded = ActionResult.Successful;
                        }
                    }
                }
                // Reached also when the list is empty or holds no qualifying items, so the caller
                // still gets a response carrying the unchanged ErrorInComponent result.
                await SendBulkReplySocialMediaResponse(message, succeeded);
            }
            catch (Exception ex)
            {
                this._logger.Error(ex);
                // The exception message is sent only when a bus was injected; otherwise the error
                // is only logged.
                if (this.Bus != null)
                {
                    var bu = ExceptionTransmitter.GetMessageUsingException<SocialMediaBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(this.Bus, message.ReturnAddress, bu);
                }
            }
        }
        private void StopHandling(Dtos.SocialMediaContactDto replyDto)
        {
            if (replyDto != null && !string.IsNullOrEmpty(replyDto.Id))
            {
                using (Core.Repository.PersistenceManager pm = new Core.Repository.PersistenceManager())
                {
                    using (Core.Interfaces.Repository.IPersistenceManager persistentManager = pm.CdrPersistenceManager())
                    {
                        IQuery queryCount = persistentManager.Session.CreateQuery("select sm from Dorneno.Kcs.SocialMedia.Entities.SocialMediaContact sm where sm.Id=:SociaMediaContactId");
                        queryCount.SetParameter("SociaMediaContactId", replyDto.Id);
                        queryCount.SetTimeout(-1);
                        System.Collections.Generic.IList<Entities.SocialMediaContact> listSocialMediaContact = queryCount.List<Entities.SocialMediaContact>();
                        if (listSocialMediaContact != null && listSocialMediaContact.Count > 0)
                        {
                            Entities.SocialMediaContact socialMediaContact = listSocialMediaContact[0];
                            socialMediaContact.CurrentStatus = Dtos.SocialMediaStatus.Completed;
                            socialMediaContact.EndDate = DateTime.Now;
                            persistentManager.Save(socialMediaContact);

                            // Step 2 : Create Socila Media contact history entries
                            if (!string.IsNullOrEmpty(socialMediaContact.Id))
                            {
                                Entities.SocialMediaContactHistory socialMediaContactHistory = new Entities.SocialMediaContactHistory();
                                socialMediaContactHistory.SocialMediaContactId = socialMediaContact.Id;
                                socialMediaContactHistory.MessageId = Guid.NewGuid().ToString().Replace("-","");
                                socialMediaContactHistory.Message = HandlerSettings.ChatEndMessage;
                                socialMediaContactHistory.MessageDateTime = DateTime.Now;
                                socialMediaContactHistory.ReplyBy = Dtos.SocialMediaReplyBy.User;
                                persistentManager.Save(socialMediaContactHistory);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Takes the message id from the Rebus correlation-id header of the message being handled,
        /// so this must run inside the handler pipeline where MessageContext.Current is set;
        /// session and unique ids are copied from the request before InstantiateFrom and the send
        /// to the request's return address.
        /// </summary>
        private async Task SendBulkReplySocialMediaResponse(BulkReplyMessageRequest requestMessage, ActionResult result)
        {
            BulkReplyMessageResponse response = new Messages.BulkReplyMessageResponse
            {
                Handler = this.GetType().FullName,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                Result = result,
                SessionId = requestMessage.SessionId,
                UniqueId = requestMessage.UniqueId
            };
            var message = response.InstantiateFrom(requestMessage);
            await AldevikBus.Send(this.Bus, requestMessage.ReturnAddress, message);
        }
    }
}
