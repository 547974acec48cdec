/*
 * Once the Rebus bus has started, Start schedules a CacheAvailabilityRequest to this endpoint's
 * own queue, delayed by the configured startup defer time in seconds.
 */
using System;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Availability.Messages;
using Rebus.Bus;

namespace Dorneno.Kcs.Availability.Norrevia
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
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime), new CacheAvailabilityRequest(), null);
        }

    }
}
