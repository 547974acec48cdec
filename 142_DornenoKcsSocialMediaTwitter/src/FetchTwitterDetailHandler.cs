/*
 * Returns the full detail of one Twitter message in answer to a social media detail request. The
 * partial DTO in the request is matched to a configured account by its Id. The helper then fetches
 * the detail, and the author's screen name is resolved to a linked entity. The result goes back to
 * the request's return address. If no account matches, a reply with a null detail is sent, and
 * exceptions produce a business exception message instead.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using System;
using System.Threading.Tasks;

namespace Dorneno.Kcs.SocialMedia.Twitter
{
    [Schema(ClassType.Handler)]
    public class FetchTwitterDetailHandler : IHandleMessages<FetchSocialMediaDetailRequest>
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
        public FetchTwitterDetailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchTwitterDetailHandler));
        }

        public async Task Handle(FetchSocialMediaDetailRequest message)
        {
            try
            {
                // Null requests and other media types get no reply of any kind from this handler.
                if (message != null && message.Type == SocialMediaType.Twitter)
                {
                    // The as cast gives null when the partial DTO is not a TwitterDto; reading its
                    // Id on the next line then throws, and the catch sends an exception message.
                    TwitterDto twitterDto = ((FetchDetailRequest)message).PartialDto as TwitterDto;
                    var twitterSetting = HandlerSettings.TwitterSettings.GetSettingByMessageId(twitterDto.Id);
                    if (twitterSetting != null)
                    {
                        using (var twitterHelper = new TwitterHelper(twitterSetting))
                        {
                            // The DTO returned by the helper replaces the partial one, and the
                            // linked entity is set on that returned object.
                            twitterDto = twitterHelper.FetchDetail(twitterDto);
                            twitterDto.LinkedEntity = SocialMediaManager.GetEntity(twitterDto.User.ScreenName);
                            await SendFetchTwitterDetailResponse(twitterDto, message);

                            // Returning here keeps the null-detail reply below from also being
                            // sent.
                            return;
                        }
                    }

                    // Sent when the Id matches no account, so the caller still gets an answer,
                    // with DetailDto null.
                    await SendFetchTwitterDetailResponse(null, message);
                    
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                if (Bus != null)
                {
                    // message cannot be null here, because everything that can throw runs inside
                    // the null check.
                    BusinessExceptionMessage messageToReturn = ExceptionTransmitter.GetMessageUsingException<SocialMediaBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, message.ReturnAddress, messageToReturn);
                }
            }
        }

        private async Task SendFetchTwitterDetailResponse(BaseDto twitterDto, FetchSocialMediaDetailRequest requestMessage)
        {
            FetchSocialMediaDetailResponse responseMessage = new FetchSocialMediaDetailResponse
            {
                Handler = this.GetType().FullName,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                DetailDto = twitterDto,
                SessionId = requestMessage.SessionId
            };
            FetchSocialMediaDetailResponse message = responseMessage.InstantiateFrom<FetchSocialMediaDetailRequest, FetchSocialMediaDetailResponse>(requestMessage);

            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, message);
        }
    }
}
