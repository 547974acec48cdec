/*
 * Runs once the bus has started: it subscribes this endpoint to search, detail and related-search
 * FAQ requests, then defers a health check request to its own queue after the configured startup
 * delay.
 */
using System;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Faqs.Messages;
using Rebus.Bus;
using RebusHost;

namespace Dorneno.Kcs.Faqs.SimSite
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
            _bus.Subscribe<SearchFaqRequest>();
            _bus.Subscribe<FetchFaqDetailRequest>();
            _bus.Subscribe<SearchRelatedFaqToNative>();
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime), new HealthCheckRequest(), null);
        }
    }
}
