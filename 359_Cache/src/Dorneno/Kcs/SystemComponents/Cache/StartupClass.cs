/*
 * Starts both cache refresh jobs once the bus is running by deferring one request of each kind to
 * this endpoint, after the configured number of startup seconds. The popular-entity request is
 * sent one second later, and from then on CachePopularEntity re-defers its own requests.
 */
using System;
using Rebus.Bus;
using Rebus.Config;
using Dorneno.Kcs.SystemComponents.Messages;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.SystemComponents.Cache
{
    // This will be instantiated by Windsor at startup because
    // it implements the IWantToRunAfterStartingTheBus interface
    public class StartupClass : RebusHost.IWantToRunAfterStartingTheBus
    {
        readonly IBus _bus;

        public StartupClass(IBus bus)
        {
            _bus = bus;
        }

        public void Start()
        {
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime), new CacheKeywordPopularItemRequest(), null);
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime+1), new CachePopularEntityRequest(), null);
        }
    }
}
