/*
 * After the Rebus bus starts, Start defers a CacheAvailabilityRequest to this endpoint's own
 * queue, to be delivered RebusConfigSettings.StartUpDeferTime seconds later, so the request
 * arrives after a startup delay.
 */
using System;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Availability.Messages;
using Rebus.Bus;
using static RebusHost;

namespace Dorneno.Kcs.Availability.Lync
{
    public class StartupClass : IWantToRunAfterStartingTheBus
    {
        private readonly IBus _bus;

        public StartupClass(IBus bus) {
            _bus = bus;
        }
        public void Start()
        {
#pragma warning disable CS0618 // Type or member is obsolete
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime), new CacheAvailabilityRequest());
#pragma warning restore CS0618 // Type or member is obsolete
        }
    }
}
