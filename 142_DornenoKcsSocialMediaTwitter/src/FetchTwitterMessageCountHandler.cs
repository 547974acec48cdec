/*
 * Replies to a message count request with one count per configured Twitter account. Each count is
 * fetched for the requesting user and sent as its own response. If anything throws, the error is
 * logged and one response carrying an empty Twitter-type count is sent.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Threading.Tasks;

namespace Dorneno.Kcs.SocialMedia.Twitter
{
    public class FetchTwitterMessageCountHandler : IHandleMessages<FetchSocialMediaMessageCountRequest>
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
        public FetchTwitterMessageCountHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchTwitterMessageCountHandler));
        }

        public async Task Handle(FetchSocialMediaMessageCountRequest message)
        {
            try
            {
                // One reply per account: three accounts give three responses, and with no accounts
                // no response is sent at all.
                foreach (TwitterSetting twitterSetting in HandlerSettings.TwitterSettings.TwitterSettingList)
                {
                    using (var twitterHelper = new TwitterHelper(twitterSetting))
                    {
                        SocialMediaMessageCountDto socialMediaMessageCount = twitterHelper.FetchMessageCount(message.UserId);
                        await SendTwitterMessageCountResponse(message, socialMediaMessageCount);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // Replies already sent stay sent. With three accounts and a failure on the second,
                // the caller gets one real count followed by this empty one, and the third account
                // is never queried. A failure of this send is not caught.
                await SendTwitterMessageCountResponse(message, new SocialMediaMessageCountDto { Type = SocialMediaType.Twitter });
            }
        }

        private async Task SendTwitterMessageCountResponse(FetchSocialMediaMessageCountRequest requestMessage, SocialMediaMessageCountDto messageCountDto)
        {
            FetchSocialMediaMessageCountResponse responseMessage = new FetchSocialMediaMessageCountResponse
            {
                Handler = this.GetType().FullName,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                MessageCount = messageCountDto,
                SessionId = requestMessage.SessionId,
                UniqueId = requestMessage.UniqueId
            };

            // The object sent is the one InstantiateFrom builds from the request, not
            // responseMessage itself.
            FetchSocialMediaMessageCountResponse message = responseMessage.InstantiateFrom<FetchSocialMediaMessageCountRequest, FetchSocialMediaMessageCountResponse>(requestMessage);

            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, message);
        }
    }
}
