/*
 * Runs once the bus has started. It subscribes this endpoint to product search, product detail and
 * related-product messages, then defers a `HealthCheckRequest` to its own queue after the
 * configured startup delay.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Products.Messages;
using Rebus.Bus;
using RebusHost;
using System;

namespace Dorneno.Kcs.Products.SimSite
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
            _bus.Subscribe<SearchProductRequest>();
            _bus.Subscribe<FetchProductDetailRequest>();
            _bus.Subscribe<SearchRelatedProductToNative>();
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime), new HealthCheckRequest(), null);
        }
    }
}
