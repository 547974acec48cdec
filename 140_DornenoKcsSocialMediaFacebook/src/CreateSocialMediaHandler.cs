/*
 * Publishes a new post to every configured Facebook page that allows publishing and matches the
 * requested page, saving each post that gets an id as a contact with a history entry and sending
 * one CreateSocialMediaMessageResponse per matching page. Requests of other social media types,
 * requests without message text and requests matching no page get no response at all. Errors are
 * logged and reported to the request's return address as a SocialMediaBusinessExceptionMessage.
 */
namespace Dorneno.Kcs.SocialMedia.Facebook {
    using System;
    using Core.Messages;
    using Rebus.Bus;
    using System.Threading.Tasks;
    using log4net;
    using Rebus.Handlers;
    using Rebus.Pipeline;
    using Messages;
    using Core.Exceptions;
    using SocialMedia.Dtos;
    

    public class CreateSocialMediaHandler: IHandleMessages<CreateSocialMediaMessageRequest> {

        private readonly IBus _bus;

        public IBus Bus {
            get {
                return this._bus;
            }
        }
        private ILog _logger;

        public CreateSocialMediaHandler(IBus bus) {
            this._bus = bus;
            this._logger = LogManager.GetLogger(typeof(CreateSocialMediaHandler));
        }
        /// <summary>
        /// Example: three page settings, two of them allowing new posts, and FacebookPage set to
        /// "all" give two posts and two responses; FacebookPage set to one page id gives at most
        /// one. An exception on one page ends the loop, so later pages are not posted.
        /// </summary>
        public async Task Handle(CreateSocialMediaMessageRequest message) {

            try {
                if (message != null && (message.SocialMediaType == SocialMediaType.Facebook || message.SocialMediaType == SocialMediaType.All)) {
                    // Starts as ErrorInResource; it turns Successful only after a post returns an
                    // id, and it is reset for each page.
                    ActionResult actionResult = ActionResult.ErrorInResource;
                    if (message.SocialMediaMessageDto != null && !string.IsNullOrEmpty(message.SocialMediaMessageDto.Message)) {
                        foreach (FacebookSetting facebookSetting in HandlerSettings.FacebookSettings.FacebookSettingList) {
                            if (facebookSetting.AllowToPublishNewPost) {
                                if (message.FacebookPage == "all" || message.FacebookPage==facebookSetting.PageId) {
                                    actionResult = ActionResult.ErrorInResource;
                                    using (FacebookHelper facebookHelper = new FacebookHelper(facebookSetting)) {
                                        FacebookDto facebookDto = facebookHelper.PostMessageToFacebook(message.SocialMediaMessageDto);
                                        // A null post id leaves ErrorInResource and skips saving,
                                        // but the response for that page is still sent.
                                        if (facebookDto.Message.Id != null) {
                                            actionResult = ActionResult.Successful;
                                            // Save failures are caught inside SavePublisedMessage,
                                            // so after one the handler still goes on to send a
                                            // Successful response for this page.
                                            await SavePublisedMessage(facebookDto, facebookHelper, message);
                                        }
                                    }
                                   await SendCreateSocialMediaPostResponse(message, actionResult);

                                }

                            }
                        }

                    }
                }
            } catch (Exception ex) {
                this._logger.Error(ex);
                if (this.Bus != null) {
           
                    var bu = ExceptionTransmitter.GetMessageUsingException<SocialMediaBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(this.Bus, message.ReturnAddress, bu);
                }
            }
        }

        /// <summary>
        /// Saves the post's MessageHandling contact with HandlerId set to the requesting user, then
        /// adds a history entry marked as replied by User; the history entry is linked to the id
        /// returned by GetLastPublicMessageContact for the contact's user, not to the saved entity
        /// directly.
        /// </summary>
        private async Task SavePublisedMessage(FacebookDto facebookDto, FacebookHelper facebookHelper, CreateSocialMediaMessageRequest message) {
            try {
                using (Core.Repository.PersistenceManager pm = new Core.Repository.PersistenceManager()) {
                    using (Core.Interfaces.Repository.IPersistenceManager persistentManager = pm.CdrPersistenceManager()) {

                        SocialMediaContactDto socialMediaContactDto = new SocialMediaContactDto();
                        socialMediaContactDto = facebookDto.MessageHandling;
                        socialMediaContactDto.HandlerId = message.UserId;
                        Entities.SocialMediaContact socialMediaContact = Entities.SocialMediaContact.FromDto(socialMediaContactDto);
                        persistentManager.Save(socialMediaContact);
                        Entities.SocialMediaContactHistory socialMediaContactHistory = new Entities.SocialMediaContactHistory();
                        // This lookup comes after the contact save, so the new contact is already
                        // stored when the helper looks for the user's last public contact.
                        socialMediaContactDto = facebookHelper.GetLastPublicMessageContact(socialMediaContact.UserId);
                        socialMediaContactHistory = facebookHelper.ToSocialMediaContactHistory(socialMediaContactDto, facebookDto.Message, socialMediaContactDto.Id, message);
                        socialMediaContactHistory.ReplyBy = Dtos.SocialMediaReplyBy.User;
                        persistentManager.Save(socialMediaContactHistory);
                    }
                }
            } catch (Exception ex) {
                this._logger.Error(ex);
                if (this.Bus != null) {
                    var bu = ExceptionTransmitter.GetMessageUsingException<SocialMediaBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(this.Bus, message.ReturnAddress, bu);
                }
            }
        }
        /// <summary>
        /// Echoes the request's SocialMediaMessageDto back with the result and the Rebus
        /// correlation-id header, so it must run inside the handler pipeline.
        /// </summary>
        private async Task SendCreateSocialMediaPostResponse(CreateSocialMediaMessageRequest requestMessage, ActionResult result) {
            CreateSocialMediaMessageResponse response = new CreateSocialMediaMessageResponse {
                Handler = this.GetType().FullName,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                SocialMediaMessageDto = requestMessage.SocialMediaMessageDto,
                Result = result,
                SessionId = requestMessage.SessionId,
                UniqueId = requestMessage.UniqueId
            };
            var message = response.InstantiateFrom(requestMessage);
            await AldevikBus.Send(this.Bus, requestMessage.ReturnAddress, message);
        }
    }
}
