/*
 * Subscribes the bus to the four request types this handler serves. It then gives the bus to
 * CallManager and starts the HTTP self-host.
 */
using Rebus.Bus;
using static Dorneno.Kcs.Phone.Basic.RebusHost;

namespace Dorneno.Kcs.Phone.Basic
{
    public class StartupClass : IWantToRunAfterStartingTheBus
    {
        private readonly IBus _bus;
        public StartupClass(IBus bus)
        {
            _bus = bus;
        }
        public void Start()
        {
            _bus.Subscribe<Messages.PickupCallRequest>();
            _bus.Subscribe<Messages.RegisterPeerRequest>();
            _bus.Subscribe<Messages.UnregisterPeerRequest>();
            _bus.Subscribe<Messages.UpdatePhoneStatus>();
            // Assigned before ApiSelfHost.Start, so CallManager has its bus before the HTTP
            // endpoints can receive phone events.
            CallManager.Bus = _bus;
            ApiSelfHost.Start();

        }
  }
}
