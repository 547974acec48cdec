/*
 * Answers a message-count request for the requesting user with one reply per configured Facebook
 * page that returns a non-null count. There may therefore be no replies, one, or several. Each
 * reply goes to the request's return address and carries the incoming correlation id. If anything
 * throws, the error is logged and a reply with an empty Facebook-typed count is sent, possibly
 * after replies already sent for earlier pages.
 */
#region Using Directives

using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SocialMedia.Dtos;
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
    /// Handler code for <see cref="FetchSocialMediaMessageCountRequest"/> message.
    /// </summary>
    public class FetchFacebookMessageCountHandler : IHandleMessages<FetchSocialMediaMessageCountRequest>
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
        /// Initializes a new instance of the <see cref="FetchFacebookMessageCountHandler"/> class.
        /// </summary>
        /// <param name="bus"></param>
        public FetchFacebookMessageCountHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchFacebookMessageCountHandler));
        }

        /// <summary>
        /// Handles a received <see cref="FetchSocialMediaMessageCountRequest"/> message.
        /// </summary>
        /// <param name="message">The <see cref="FetchSocialMediaMessageCountRequest"/> message to handle.</param>
        public async Task Handle(FetchSocialMediaMessageCountRequest message)
        {
            try
            {
                // With no configured pages, or only null results, the sender receives nothing.
                foreach (FacebookSetting setting in HandlerSettings.FacebookSettings.FacebookSettingList)
                {
                    using (FacebookHelper fbHelper = new FacebookHelper(setting))
                    {
                        // Counts are fetched for the user id from the request, once per page
                        // helper.
                        SocialMediaMessageCountDto result = fbHelper.FetchMessageCount(message.UserId);
                        if (result != null)
                        {
                            // Create response message
                            await SendFacebookMessageCountResponse(message, result);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // The fallback is sent from inside the catch; if it fails too, that exception
                // propagates to Rebus.
                await SendFacebookMessageCountResponse(
                    message, new SocialMediaMessageCountDto() { Type = SocialMediaType.Facebook });
            }
        }

        // Sends FetchSocialMediaMessageCountResponse back to sender
        private async Task SendFacebookMessageCountResponse(FetchSocialMediaMessageCountRequest requestMessage, SocialMediaMessageCountDto messageCountDto)
        {
            // Create response message
            FetchSocialMediaMessageCountResponse responseMessage = new FetchSocialMediaMessageCountResponse();
            responseMessage.Handler = GetType().FullName;
            // Needs an active message context; the indexer throws if the correlation header is
            // missing.
            responseMessage.MessageId = MessageContext.Current.Headers[Headers.CorrelationId];
            responseMessage.MessageCount = messageCountDto;
            responseMessage.SessionId = requestMessage.SessionId;
            responseMessage.UniqueId = requestMessage.UniqueId;
            // The object returned by InstantiateFrom is what gets sent.
            FetchSocialMediaMessageCountResponse message = MessageExtension.InstantiateFrom<FetchSocialMediaMessageCountRequest, FetchSocialMediaMessageCountResponse>(responseMessage, requestMessage);

            // Send it to the sender
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, message);
        }
    }
}
