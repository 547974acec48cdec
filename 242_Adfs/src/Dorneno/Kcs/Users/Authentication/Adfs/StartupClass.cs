/*
 * Subscribes the endpoint to AuthenticationRequest once the host runs startup tasks. It blocks
 * until the subscription completes, so published requests reach AuthenticationHandler.
 */
using Dorneno.Kcs.Users.Messages;
using Rebus.Bus;
using System;

namespace Dorneno.Kcs.Users.Authentication.Adfs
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
            _bus.Subscribe<AuthenticationRequest>().GetAwaiter().GetResult();
        }
    }
}
