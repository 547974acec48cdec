/*
 * Answers a statistics request by asking every configured Facebook page for its total and unread
 * counts. The totals are summed into one DTO, with counts going to Created and unread items to
 * Opened. The reply always goes to the fixed social-media hub queue rather than the request's
 * return address. Errors while counting are logged, and the reply is still sent with whatever
 * totals were gathered so far.
 */
#region Using Directives
using System.Threading.Tasks;
using Dorneno.Kcs.SocialMedia.Messages;
using Dorneno.Kcs.SocialMedia.Dtos;

using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Messages;
using Rebus.Pipeline;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using log4net;
using System;
#endregion

namespace Dorneno.Kcs.SocialMedia.Facebook
{
    /// <summary>
    /// Specifies a handler which creates a new <see cref="FetchEntityStatisticRequest"/> instance.
    /// </summary>
    [SchemaAttribute(ClassType.Handler)]
    public class FetchEntityStatisticHandler : IHandleMessages<FetchEntityStatisticRequest>
    {
        private ILog _logger;
        private readonly IBus _bus;

        /// <summary>
        /// Gets the bus.
        /// </summary>
        /// <value>The bus.</value>
        public IBus Bus
        {
            get { return _bus; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FetchEntityStatisticHandler"/> class.
        /// </summary>
        /// <param name="bus">Bus</param>
        public FetchEntityStatisticHandler(IBus bus)
        {
            _bus = bus;

            _logger = LogManager.GetLogger(typeof(FetchEntityStatisticHandler));
        }

        /// <summary>
        /// Handles a received <see cref="FetchEntityStatisticRequest"/> message.
        /// </summary>
        /// <param name="request">The <see cref="FetchEntityStatisticRequest"/>.</param>
        /// <returns></returns>
        public async Task Handle(FetchEntityStatisticRequest request)
        {
            EntityStatisticDto facebookStatisticDto = null;
            try
            {
                // The DTO is created before the loop, so an early failure still sends a DTO with
                // zero totals.
                facebookStatisticDto = new EntityStatisticDto();
                int count = 0;
                int unread = 0;
                // For example, two pages reporting (3, 1) and (2, 2) give Created 5 and Opened 3.
                foreach (FacebookSetting setting in HandlerSettings.FacebookSettings.FacebookSettingList)
                {
                    using (FacebookHelper fbHelper = new FacebookHelper(setting))
                    {
                        // Both out values are overwritten on every call, so reusing count and
                        // unread across pages is harmless.
                        fbHelper.FetchFacebookCount(out count, out unread);
                        facebookStatisticDto.Created += count;
                        facebookStatisticDto.Opened += unread;
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure part way through keeps the sums of pages already counted, and no
                // exception message is sent.
                _logger.Error(ex);
            }
            // Outside the try, so a failure while replying propagates to Rebus and its retry
            // handling.
            await SendStatisticResponseMessage(request, facebookStatisticDto);
        }

        private async Task SendStatisticResponseMessage(FetchEntityStatisticRequest message, EntityStatisticDto facebookStatisticDto)
        {
            FetchFacebookStatisticResponse responseMessage = new FetchFacebookStatisticResponse
            {
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers[Headers.CorrelationId],
                SessionId = message.SessionId,
                UniqueId = message.UniqueId,
                FacebookStatisticDto = facebookStatisticDto
            };

            _logger.Debug("Sending response...");
            // The reply is sent to HubQueueName.SOCIALMEDIA and is not passed through
            // InstantiateFrom, unlike the other handlers' replies.
            await AldevikBus.Send(Bus, HubQueueName.SOCIALMEDIA, responseMessage);
        }
    }
}
