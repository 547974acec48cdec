/*
 * Answers a statistics request by summing new and open Twitter counts over every configured
 * account. The totals go to the social media hub queue. Each account gets its own helper, which
 * reports its two counts through out parameters that are added into one EntityStatisticDto. Errors
 * are logged and a reply is still sent, carrying whatever had been summed before the failure.
 */
using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Entities;
using Dorneno.Kcs.SocialMedia.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;

namespace Dorneno.Kcs.SocialMedia.Twitter
{
    [Schema(ClassType.Handler)]
    public 	class FetchEntityStatisticHandler : IHandleMessages<FetchEntityStatisticRequest>
    {
        private ILog _logger;
        private readonly IBus _bus;

        /// <summary>
        /// Bus instance to send answers
        /// </summary>
        public IBus Bus
        {
            get { return _bus; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="bus"></param>
        public FetchEntityStatisticHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchEntityStatisticHandler));
        }


        public async Task Handle(FetchEntityStatisticRequest request)
        {
            var twitterStatisticDto = default(EntityStatisticDto);
            try
            {
                twitterStatisticDto = new EntityStatisticDto();

                // Reused across accounts; each FetchTwitterCount call overwrites both through out,
                // so no account's values are counted twice.
                int newCount = 0;
                int openCount = 0;
                foreach (TwitterSetting twitterSetting in HandlerSettings.TwitterSettings.TwitterSettingList)
                {
                    using (var twitterHelper = new TwitterHelper(twitterSetting))
                    {
                        // Example: accounts reporting 2 new and 5 open, then 3 new and 1 open,
                        // give Created 5 and Opened 6, added onto the DTO's starting values.
                        twitterHelper.FetchTwitterCount(out newCount, out openCount);
                        twitterStatisticDto.Created += newCount;
                        twitterStatisticDto.Opened += openCount;
                    }
                }
            }
            catch (Exception exception)
            {
                // A failing account ends the loop, so later accounts are not counted; the partial
                // totals are still sent below.
                _logger.Error(exception);
            }

            // Runs outside the try, so a reply goes out after both success and failure; an
            // exception thrown while sending is not caught in this method.
            await SendStatisticResponseMessage(request, twitterStatisticDto);

        }

        private async Task SendStatisticResponseMessage(FetchEntityStatisticRequest message, EntityStatisticDto twitterStatisticDto)
        {
            FetchTwitterStatisticResponse responseMessage = new FetchTwitterStatisticResponse
            {
                Handler = this.GetType().FullName,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                SessionId = message.SessionId,
                UniqueId = message.UniqueId,
                TwitterStatisticDto = twitterStatisticDto
            };
            this._logger.Debug("Sending response...");

            // Goes to the fixed hub queue rather than the request's return address, and is sent
            // without InstantiateFrom, unlike the replies of the other handlers here.
            await AldevikBus.Send(Bus, HubQueueName.SOCIALMEDIA, responseMessage);
        }
    }
}
