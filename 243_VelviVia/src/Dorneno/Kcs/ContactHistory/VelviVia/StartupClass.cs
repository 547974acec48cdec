/*
 * Subscribes the bus to SearchRelatedContactHistoryToEntity messages once the bus has started,
 * blocking until the subscription call completes.
 */
using Dorneno.Kcs.ContactHistory.Messages;
using Rebus.Bus;

namespace Dorneno.Kcs.ContactHistory.VelviVia
{
    public class StartupClass : RebusHost.IWantToRunAfterStartingTheBus
    {
        private readonly IBus _bus;
        public StartupClass(IBus bus)
        {
            _bus = bus;
        }

        public void Start()
        {
            _bus.Subscribe<SearchRelatedContactHistoryToEntity>().GetAwaiter().GetResult();
        }
    }
}
