/*
 * Subscribes the bus to AuthenticationRequest messages when RebusHost runs its startup tasks, so
 * that published requests reach AuthenticationHandler.
 */
using System;
using Rebus.Bus;
using Dorneno.Kcs.Users.Messages;

namespace Dorneno.Kcs.Users.Authentication.Oidc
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
            _bus.Subscribe<AuthenticationRequest>();
        }
    }
}
