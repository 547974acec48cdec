using System;
using Rebus.Bus;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Users.Messages;
using static RebusHost;

namespace Dorneno.Kcs.Users.Ldap
{
    /// <summary>
    /// Starts the cycle of user caching: the first request, marked as sent at startup, goes to
    /// this component's own queue after the startup delay; each run schedules the next.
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
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime), new CacheUsersRequest { CalledFromStartup = true }).Wait();
        }
    }
}
