/*
 * Republishes each FetchEntityStatisticRequest unchanged on the bus for that type's subscribers,
 * with no null check, logging or catch, so any publish error propagates to Rebus.
 */
using System.Threading.Tasks;
using Dorneno.Kcs.Email.Messages;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.Email.Coordinator
{
    public class FetchEntityStatisticHandler : IHandleMessages<FetchEntityStatisticRequest>
    {
        private readonly IBus _bus;
        public IBus Bus { get { return _bus; } }

        public FetchEntityStatisticHandler(IBus bus)
        {
            _bus = bus;
        }

        public async Task Handle(FetchEntityStatisticRequest message)
        {
            await Bus.Publish(message);
        }
    }
}
