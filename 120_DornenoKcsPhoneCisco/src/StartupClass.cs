using Dorneno.Kcs.Phone.Messages;
using Rebus.Bus;
using RebusHost;

namespace Dorneno.Kcs.Phone.Cisco
{
    /// <summary>
    /// Subscribes to the phone requests its handlers take, then starts the call manager, as the
    /// sibling connectors start.
    /// </summary>
    public class StartupClass : IWantToRunAfterStartingTheBus
    {
        private readonly IBus _bus;

        public StartupClass(IBus bus)
        {
            _bus = bus;
        }

        public void Start()
        {
            _bus.Subscribe<HangupCallRequest>();
            _bus.Subscribe<HoldCallRequest>();
            _bus.Subscribe<PickupCallRequest>();
            _bus.Subscribe<PlaceCallRequest>();
            _bus.Subscribe<RegisterPeerRequest>();
            _bus.Subscribe<UnregisterPeerRequest>();

            new CallManager(_bus).Run();
        }
    }
}
