/*
 * After the Rebus bus starts, subscribes this endpoint to three message types in code, then
 * schedules a HealthCheckRequest to itself after a configured delay.
 */
using System;
using Dorneno.Kcs.Products.Messages;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Messages;
using Rebus.Bus;
using RebusHost;

namespace Dorneno.Kcs.Products.SimSearch2
{
    public class StartupClass : RebusHost.RebusHost.IWantToRunAfterStartingTheBus
    {
        private readonly IBus _bus;
        
        public StartupClass(IBus bus)
        {
			_bus = bus;
		}

        public void Start()
        {
            // Subscriptions are "local":
            // Do not use App.config for subscriptions
            _bus.Subscribe<SearchProductRequest>();
            _bus.Subscribe<FetchProductDetailRequest>();
            _bus.Subscribe<SearchRelatedProductToNative>();

            // DeferLocal delivers to this endpoint's own queue, with the delay read from the
            // config as seconds.
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime), new HealthCheckRequest());
        }
    }
}
