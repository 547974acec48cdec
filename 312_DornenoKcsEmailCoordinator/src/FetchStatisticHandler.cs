/*
 * Republishes every FetchStatisticRequest unchanged on the bus; without a catch, any publish
 * failure propagates to Rebus. The handler keeps no state beyond the injected bus.
 */
using System.Threading.Tasks;
using Dorneno.Kcs.Email.Messages;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.Email.Coordinator
{

    public class FetchStatisticHandler:IHandleMessages<FetchStatisticRequest>
    {
        private readonly IBus _bus;
        public IBus Bus { get { return _bus; } }

        public FetchStatisticHandler(IBus bus)
        {
            _bus = bus;
        }

        public async Task Handle(FetchStatisticRequest message)
        {
            await Bus.Publish(message);
        }
    }
}
