/*
 * Runs once after the bus has started. It subscribes this endpoint to the three request types it
 * handles, then schedules a cache-data request to itself after the configured startup delay in
 * seconds.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Products.Messages;
using Rebus.Bus;
using System;

namespace Dorneno.Kcs.Products.DrupalCms
{
    public class StartupClass : RebusHost.IWantToRunAfterStartingTheBus
    {
        private readonly IBus _bus;

        public StartupClass( IBus bus)
        {
            _bus = bus;
        }

        public void Start()
        {
            _bus.Subscribe<SearchProductRequest>();
            _bus.Subscribe<FetchProductDetailRequest>();
            _bus.Subscribe<SearchRelatedProductToNative>();

            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime), new CacheProductDataRequest(), null);
        }
    }
}
