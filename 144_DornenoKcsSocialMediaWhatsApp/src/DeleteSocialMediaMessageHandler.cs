/*
 * Handles a DeleteSocialMediaMessageRequest by closing out each WhatsApp conversation in the
 * request's list. For each WhatsApp item that has an Id, it finds the account setting that owns
 * the message and opens a WhatsAppApiHelper for that account to fetch details and build a contact
 * entity. It then writes the contact and a history row through the CDR persistence manager, marks
 * the contact Automatic with an end date, and removes it from the helper's cached messages. After
 * the loop, one success response goes to the request's ReturnAddress. Any exception is logged and
 * answered with a business exception message instead, and no success response is sent.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Entities;
using Dorneno.Kcs.SocialMedia.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;

namespace Dorneno.Kcs.SocialMedia.WhatsApp
{
    public class DeleteSocialMediaMessageHandler : IHandleMessages<DeleteSocialMediaMessageRequest>
    {
        /// <summary>
        /// Rebus bus. Can be used to send notifications etc.
        /// </summary>
        private readonly IBus _bus;

        public IBus Bus { get { return _bus; } }

        private ILog _logger;

        public DeleteSocialMediaMessageHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(DeleteSocialMediaMessageHandler));
        }
        public async Task Handle(DeleteSocialMediaMessageRequest requestMessage)
        {
            try
            {
                // A null or empty list skips the loop but still reaches the success response
                // below, so an empty request is answered as a success.
                if (requestMessage.SocialMediaMessageList != null && Convert.ToInt16(requestMessage.SocialMediaMessageList.Count) > 0)
                {
                    foreach (var socialMediaMessageDto in requestMessage.SocialMediaMessageList)
                    {
                        // Items of any other social media type, or with a null or empty Id, are
                        // skipped silently and do not fail the request.
                        if (socialMediaMessageDto.Type == SocialMediaType.WhatsApp
                            && !string.IsNullOrEmpty(socialMediaMessageDto.Id))
                        {
                            var whatsAppSetting = HandlerSettings.WhatsAppSettings.GetSettingByMessageId(socialMediaMessageDto.Id);
                            // When no configured account claims this message Id, the item is
                            // skipped without error.
                            if (whatsAppSetting != null)
                            {
                                using (var whatsAppHelper = new WhatsAppApiHelper(whatsAppSetting))
                                {
                                    var whatsAppDto = socialMediaMessageDto as WhatsAppDto;
                                    whatsAppDto = whatsAppHelper.FetchDetail(whatsAppDto);

                                    using (PersistenceManager db = new PersistenceManager())
                                    {
                                        using (var persistenceManager = db.CdrPersistenceManager())
                                        {
                                            // The contact is built from the incoming DTO and the
                                            // requesting user's Id, and is saved here first. The
                                            // history row below then takes its
                                            // SocialMediaContactId from this contact's Id.
                                            var socialMediaContact = whatsAppHelper.ToSocialMediaContactEntity(socialMediaMessageDto, requestMessage.UserId);
                                            persistenceManager.Save(socialMediaContact);

                                            var socialMediaContactHistory = new SocialMediaContactHistory();
                                            socialMediaContactHistory.Message = socialMediaMessageDto.Message.Message;
                                            socialMediaContactHistory.MediaType = socialMediaMessageDto.Message.MediaType;

                                            // MediaData is set only when there is at least one
                                            // media entry. The entries are joined with "|", so
                                            // ["a.jpg", "b.png"] is stored as "a.jpg|b.png".
                                            if (socialMediaMessageDto.Message.MediaList != null && socialMediaMessageDto.Message.MediaList.Any())
                                            {
                                                socialMediaContactHistory.MediaData = string.Join("|", socialMediaMessageDto.Message.MediaList);
                                            }

                                            socialMediaContactHistory.MessageId = socialMediaMessageDto.Message.Id;
                                            socialMediaContactHistory.ReplyBy = SocialMediaReplyBy.User;
                                            socialMediaContactHistory.MessageDateTime = socialMediaMessageDto.Message.DateTime;
                                            // The history user Id and name come from the message's
                                            // User, not from requestMessage.UserId.
                                            socialMediaContactHistory.UserId = socialMediaMessageDto.Message.User.Id;
                                            socialMediaContactHistory.UserName = socialMediaMessageDto.Message.User.Name;
                                            socialMediaContactHistory.SocialMediaContactId = socialMediaContact.Id;
                                            persistenceManager.Save(socialMediaContactHistory);

                                            // The same contact is saved a second time, after its
                                            // status is set to Automatic and its EndDate to the
                                            // local time now. Only then is it removed from the
                                            // helper's cached messages.
                                            socialMediaContact.CurrentStatus = SocialMediaStatus.Automatic;
                                            socialMediaContact.EndDate = DateTime.Now;
                                            persistenceManager.Save(socialMediaContact);
                                            whatsAppHelper.DeleteFromCachedMessages(socialMediaContact);
                                        }
                                    }
                                }                                
                            }
                        }
                    }
                }

                // This is reached only when every item completed without throwing.
                await SendDeleteSocialMediaMessageResponse(requestMessage, ActionResult.Success);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);

                // The exception message is sent only when a bus was injected. With a null bus, the
                // failure is only logged.
                if (Bus != null)
                {
                    var socialMediaBusinessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<SocialMediaBusinessExceptionMessage>(requestMessage, ex);
                    await AldevikBus.Send(Bus, requestMessage.ReturnAddress, socialMediaBusinessExceptionMessage);
                }
            }
        }
        /// <summary>
        /// Builds the response with the handler's full type name and the CorrelationId header of
        /// the message being handled, then applies InstantiateFrom with the request.
        /// MessageContext.Current is set only while Rebus is handling a message, so this must be
        /// called from within Handle.
        /// </summary>
        private async Task SendDeleteSocialMediaMessageResponse(DeleteSocialMediaMessageRequest requestMessage, ActionResult result)
        {
            var response = new DeleteSocialMediaMessageResponse()
            {
                Handler = this.GetType().FullName,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                Result = result,
                SessionId = requestMessage.SessionId,
                UniqueId = requestMessage.UniqueId,
            }.InstantiateFrom<DeleteSocialMediaMessageRequest, DeleteSocialMediaMessageResponse>(requestMessage);
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, response);
        }
    }
}
