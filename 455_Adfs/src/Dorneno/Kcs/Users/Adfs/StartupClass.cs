/*
 * After the bus starts, schedules a CacheUsersRequest marked as coming from startup for delivery
 * to this endpoint's own queue, RebusConfigSettings.StartUpDeferTime seconds later.
 */
using System;
using Rebus.Bus;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Users.Messages;
using Dorneno.Kcs.Users.Adfs;

namespace Dorneno.Kcs.Users.Adfs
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
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime), new CacheUsersRequest { CalledFromStartup = true});
        }
    }
}
