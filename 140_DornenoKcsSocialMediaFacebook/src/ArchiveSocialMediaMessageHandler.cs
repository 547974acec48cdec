/*
 * Handles archive requests from the bus: each Facebook entry with a non-empty id whose user id
 * equals a configured page id is turned into a contact record, marked done and saved. The result
 * is Ok if at least one entry was saved and Error otherwise. That result goes back to the
 * request's return address in a response that carries the incoming correlation id. If any step
 * throws, including the reply itself, the error is logged and a business exception message is sent
 * instead of the response.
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
    /// Specifies a handler which creates a new <see cref="ArchiveSocialMediaMessageResponse"/> instance.
    /// </summary>
    public class ArchiveSocialMediaMessageHandler : IHandleMessages<ArchiveSocialMediaMessageRequest>
    {
        /// <summary>
        /// Injected bus, used both for the normal reply and for the exception message.
        /// </summary>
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
        /// Initializes a new instance of the <see cref="ArchiveSocialMediaMessageHandler"/> class.
        /// </summary>
        /// <param name="bus"></param>
        public ArchiveSocialMediaMessageHandler(IBus bus)
        {
            _bus = bus;

            _logger = LogManager.GetLogger(typeof(ArchiveSocialMediaMessageHandler));
        }

        /// <summary>
        /// Handles a received <see cref="ArchiveSocialMediaMessageRequest"/> message.
        /// </summary>
        /// <param name="requestMessage">The <see cref="ArchiveSocialMediaMessageRequest"/> message to handle.</param>
        public async Task Handle(ArchiveSocialMediaMessageRequest requestMessage)
        {
            // Stays Error when the list is null or empty or no entry passes the filter. One saved
            // entry turns it Ok even if other entries were skipped.
            ActionResult actionResult = ActionResult.Error;

            try
            {
                // Convert.ToInt16 throws OverflowException for more than 32767 entries, and that
                // exception ends up in the catch below.
                if (requestMessage.SocialMediaMessageList != null && Convert.ToInt16(requestMessage.SocialMediaMessageList.Count) > 0)
                {
                    foreach (SocialMediaDto message in requestMessage.SocialMediaMessageList)
                    {
                        // The page check reads message.User.Id, so an entry with a null User
                        // throws into the catch and no response is sent for the whole request.
                        if (message.Type == SocialMediaType.Facebook &&
                            !string.IsNullOrEmpty(message.Id) && IsPageIdExist(message.User.Id))
                        {
                            // A new persistence manager and CDR manager are opened for each
                            // qualifying entry and disposed right after its single save.
                            using (PersistenceManager persistenceManager = new PersistenceManager())
                            {
                                using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                                {
                                    // The entity is built from the DTO plus the requesting user's
                                    // id, then stamped Done with the local time before its only
                                    // save.
                                    SocialMediaContact socialMediaContact = FacebookHelper.ToSocialMediaContactEntity(message, requestMessage.UserId);

                                    socialMediaContact.CurrentStatus = SocialMediaStatus.Done;
                                    socialMediaContact.EndDate = DateTime.Now;
                                    cdrPersistenceManager.Save(socialMediaContact);
                                    actionResult = ActionResult.Ok;
                                }
                            }
                        }
                    }
                }

                // Reached only if every entry was handled without throwing; after an exception the
                // sender receives the exception message instead.
                await SendArchiveSocialMediaMessageResponse(requestMessage, actionResult);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);

                // With no bus the failure is only logged and the sender hears nothing.
                if (Bus != null)
                {
                    // Send exception message to exception queue
                    BusinessExceptionMessage exceptionMessage = ExceptionTransmitter.GetMessageUsingException<SocialMediaBusinessExceptionMessage>(requestMessage, ex);
                    await AldevikBus.Send(Bus, requestMessage.ReturnAddress, exceptionMessage);
                }
            }
        }

        // Sends the response back to sender
        private async Task SendArchiveSocialMediaMessageResponse(ArchiveSocialMediaMessageRequest requestMessage, ActionResult result)
        {
            // Create response message
            ArchiveSocialMediaMessageResponse responseMessage = new ArchiveSocialMediaMessageResponse();
            responseMessage.Handler = GetType().FullName;
            // Copies the correlation id of the message being handled. This needs an active Rebus
            // message context, and the dictionary indexer throws if that header is absent.
            responseMessage.MessageId = MessageContext.Current.Headers[Headers.CorrelationId];
            responseMessage.Result = result;
            responseMessage.SessionId = requestMessage.SessionId;
            responseMessage.UniqueId = requestMessage.UniqueId;
            // The object returned by InstantiateFrom, not responseMessage itself, is what gets
            // sent.
            ArchiveSocialMediaMessageResponse message = MessageExtension.InstantiateFrom<ArchiveSocialMediaMessageRequest, ArchiveSocialMediaMessageResponse>(responseMessage, requestMessage);

            // Send it to the sender
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, message);
        }

        /// <summary>
        /// Compares pageId with each configured PageId using case-sensitive ordinal equality and
        /// stops at the first match. Returns false when no settings are loaded or the list is
        /// empty. This differs from the case-insensitive FacebookSettings.GetSettingByPageId.
        /// </summary>
        private bool IsPageIdExist(string pageId)
        {
            bool result = false;
            if (HandlerSettings.FacebookSettings != null
                && HandlerSettings.FacebookSettings.FacebookSettingList.Count > 0)
            {
                foreach (FacebookSetting setting in HandlerSettings.FacebookSettings.FacebookSettingList)
                {
                    if (setting.PageId == pageId)
                    {
                        result = setting.PageId == pageId;
                        break;
                    }
                }
            }

            return result;
        }
    }
}
