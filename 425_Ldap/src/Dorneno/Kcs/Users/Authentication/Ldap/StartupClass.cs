/*
 * Subscribes the bus to AuthenticationRequest messages once the bus has started.
 */
using Castle.Windsor;
using Dorneno.Kcs.Users.Messages;
using Rebus.Bus;
using Dorneno.Kcs.Configuration;
using Rebus.Config;
using Rebus.Log4Net;
using static RebusHost;


namespace Dorneno.Kcs.Users.Authentication.Ldap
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
            // GetResult blocks, so Start returns only after the subscription is registered.
            _bus.Subscribe<AuthenticationRequest>().GetAwaiter().GetResult();
        }
    }
}
