/*
 * Once the bus has started, subscribes this endpoint to the three request types it handles. It
 * then schedules a HealthCheckRequest to itself after the configured startup delay.
 */
using System;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Products.Messages;
using Rebus.Bus;
using RebusHost;

namespace Dorneno.Kcs.Products.GXPublic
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
             
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime), new HealthCheckRequest());
        }
    }
}
