using System.Threading.Tasks;
using Dorneno.Kcs.SocialMedia.Messages;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Messages;
using Rebus.Pipeline;

namespace Dorneno.Kcs.SocialMedia.Coordinator
{
    /// <summary>
    /// Passes the hub's message count and statistic requests on to the connectors, which
    /// subscribe to them; the count is answered to the return address, the statistic to the hub
    /// under the hub's own UniqueId.
    /// </summary>
    public class FetchCountHandler : IHandleMessages<FetchSocialMediaMessageCountRequest>, IHandleMessages<FetchEntityStatisticRequest>
    {
        private readonly IBus _bus;

        public FetchCountHandler(IBus bus)
        {
            _bus = bus;
        }

        public async Task Handle(FetchSocialMediaMessageCountRequest message)
        {
            message.UniqueId = MessageContext.Current.Headers[Headers.CorrelationId];
            message.ReturnAddress = MessageContext.Current.Headers[Headers.ReturnAddress];
            await _bus.Publish(message);
        }

        public async Task Handle(FetchEntityStatisticRequest message)
        {
            await _bus.Publish(message);
        }
    }
}
