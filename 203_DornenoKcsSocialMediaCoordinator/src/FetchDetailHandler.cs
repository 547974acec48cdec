/*
 * Forwards a detail-fetch request by stamping it with the incoming correlation id and return
 * address, then publishing it so bus subscribers receive it.
 */
using System;
using System.Threading.Tasks;
using Dorneno.Kcs.SocialMedia.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Messages;
using Rebus.Pipeline;

namespace Dorneno.Kcs.SocialMedia.Coordinator
{
    public class FetchDetailHandler : IHandleMessages<FetchSocialMediaDetailRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public IBus Bus
        {
            get { return this._bus; }
        }

        public FetchDetailHandler(IBus bus)
        {
            this._bus = bus;
            this._logger = LogManager.GetLogger(typeof(FetchDetailHandler));
        }

        public async Task Handle(FetchSocialMediaDetailRequest message)
        {
            // This throws if the correlation header is not a Guid string. Round-tripping through
            // Guid turns it into the standard hyphenated form that is used as UniqueId.
            message.UniqueId = new Guid(MessageContext.Current.Headers[Headers.CorrelationId]).ToString();
            message.ReturnAddress = MessageContext.Current.Headers[Headers.ReturnAddress];

            await this.Bus.Publish(message);
        }
    }
}
