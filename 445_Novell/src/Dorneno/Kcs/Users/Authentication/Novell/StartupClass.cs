/*
 * Subscribes the endpoint to AuthenticationRequest events once the bus has started.
 */
using Dorneno.Kcs.Users.Messages;
using Rebus.Bus;
using Rebus.Transport;

namespace Dorneno.Kcs.Users.Authentication.Novell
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
            // This blocks until the subscription completes, so startup does not go on while the
            // subscription is still pending.
            _bus.Subscribe<AuthenticationRequest>().GetAwaiter().GetResult();
        }
    }
}
