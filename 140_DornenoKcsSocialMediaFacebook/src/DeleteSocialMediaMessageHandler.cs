/*
 * Handles delete requests for Facebook entries. Each entry with an id is matched to a configured
 * page through the page-id prefix of its message id, and entries with no matching page are
 * skipped. A private entry has its conversation fetched: the contact is saved, then one history
 * row per fetched message, then the contact is saved again as Done. A public entry is instead
 * deleted on Facebook through the helper, and nothing is stored. An Ok response follows unless
 * something throws; in that case the error is logged and a business exception message is sent
 * instead.
 */
#region Using Directives

using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Entities;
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
using Rebus.Messages;
using Rebus.Pipeline;

#endregion

namespace Dorneno.Kcs.SocialMedia.Facebook
{
    /// <summary>
    /// Specifies a handler which deletes a message of the specified source.
    /// </summary>
    public class DeleteSocialMediaMessageHandler : IHandleMessages<DeleteSocialMediaMessageRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        /// <summary>
        /// Gets the bus.
        /// </summary>
        /// <value>The bus.</value>
        public IBus Bus
        {
            get { return _bus; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DeleteSocialMediaMessageHandler"/> class.
        /// </summary>
        public DeleteSocialMediaMessageHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(DeleteSocialMediaMessageHandler));
        }

        /// <summary>
        /// Handles a received <see cref="DeleteSocialMediaMessageRequest"/> message.
        /// </summary>
        /// <param name="requestMessage">The <see cref="DeleteSocialMediaMessageRequest"/> message to handle.</param>
        public async Task Handle(DeleteSocialMediaMessageRequest requestMessage)
        {
            try
            {
                // More than 32767 entries make Convert.ToInt16 throw, which is reported through
                // the catch.
                if (requestMessage.SocialMediaMessageList != null && Convert.ToInt16(requestMessage.SocialMediaMessageList.Count) > 0)
                {
                    foreach (SocialMediaDto message in requestMessage.SocialMediaMessageList)
                    {
                        // Unlike the archive handler, there is no check of the user id against
                        // configured pages here; the page comes from the message id instead.
                        if (message.Type == SocialMediaType.Facebook && !string.IsNullOrEmpty(message.Id))
                        {
                            // Uses the text before the first '|' as the page id and matches it
                            // case-insensitively, so "123|456" selects page "123". An id without
                            // '|' is used whole.
                            FacebookSetting setting = HandlerSettings.FacebookSettings.GetSettingByMessageId(message.Id);
                            // Entries with no matching page are dropped silently and still count
                            // toward the Ok reply.
                            if (setting != null)
                            {
                                // A helper bound to this page's setting is created for each entry
                                // and disposed once that entry is done.
                                using (FacebookHelper fbHelper = new FacebookHelper(setting))
                                {
                                    if (message.Message.IsPrivate)
                                    {
                                        // fbDto is replaced by the fetched result, and that
                                        // result's MessageHistoryList drives the history rows
                                        // below.
                                        FacebookDto fbDto = fbHelper.ToFacebookDto(message);
                                        fbDto = fbHelper.FetchPrivateMessage(fbDto);

                                        using (PersistenceManager persistenceManager = new PersistenceManager())
                                        {
                                            using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                                            {
                                                // The first save comes before the history loop,
                                                // which reads socialMediaContact.Id for every
                                                // history row.
                                                SocialMediaContact socialMediaContact = FacebookHelper.ToSocialMediaContactEntity(message, requestMessage.UserId);
                                                cdrPersistenceManager.Save(socialMediaContact);

                                                // save also the History
                                                foreach (SocialMediaMessageDto history in fbDto.MessageHistoryList)
                                                {
                                                    SocialMediaContactHistory socialMediaContactHistory =
                                                        fbHelper.ToSocialMediaContactHistoryEntity(
                                                        history, socialMediaContact.Id);

                                                    cdrPersistenceManager.Save(socialMediaContactHistory);
                                                }

                                                // Done status and the local-time end date are set
                                                // only after all history rows are saved, then
                                                // persisted in a second save of the same entity.
                                                socialMediaContact.CurrentStatus = SocialMediaStatus.Done;
                                                socialMediaContact.EndDate = DateTime.Now;
                                                cdrPersistenceManager.Save(socialMediaContact);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Public posts are removed on Facebook only; no contact or
                                        // history is written for them.
                                        fbHelper.DeleteFacebookPublicPost(Convert.ToString(message.Id));
                                    }
                                }
                            }
                        }
                    }
                }
                // Ok is sent whenever no exception occurred, including when no entry matched a
                // page.
                await SendDeleteSocialMediaMessageResponse(requestMessage, ActionResult.Ok);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);

                // Without a bus the failure is only logged.
                if (Bus != null)
                {
                    // Send exception message to exception queue
                    BusinessExceptionMessage exceptionMessage = ExceptionTransmitter.GetMessageUsingException<SocialMediaBusinessExceptionMessage>(requestMessage, ex);
                    await AldevikBus.Send(Bus, requestMessage.ReturnAddress, exceptionMessage);
                }
            }
        }

        // Sends the response back to sender
        private async Task SendDeleteSocialMediaMessageResponse(DeleteSocialMediaMessageRequest requestMessage, ActionResult result)
        {
            // Create response message
            DeleteSocialMediaMessageResponse responseMessage = new DeleteSocialMediaMessageResponse();
            responseMessage.Handler = GetType().FullName;
            // Needs an active message context; the indexer throws if the correlation header is
            // missing.
            responseMessage.MessageId = MessageContext.Current.Headers[Headers.CorrelationId];
            responseMessage.Result = result;
            responseMessage.SessionId = requestMessage.SessionId;
            responseMessage.UniqueId = requestMessage.UniqueId;
            // The object returned by InstantiateFrom is what gets sent.
            DeleteSocialMediaMessageResponse message = MessageExtension.InstantiateFrom<DeleteSocialMediaMessageRequest, DeleteSocialMediaMessageResponse>(responseMessage, requestMessage);

            // Send it to the sender
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, message);
        }
    }
}
