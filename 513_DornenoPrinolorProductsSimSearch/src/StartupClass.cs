using System;
using Dorneno.Prinolor.Products.Messages;
using Dorneno.Prinolor.Configuration;
using Dorneno.Prinolor.Core.Messages;
using Rebus.Bus;
using RebusHost;

namespace Dorneno.Prinolor.Products.SimSearch2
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
            // Subscriptions are "local":
            // Do not use App.config for subscriptions
            _bus.Subscribe<SearchProductRequest>();
            // Subscribed in code, so these subscriptions need no App.config entries.
            _bus.Subscribe<FetchProductDetailRequest>();
            _bus.Subscribe<SearchRelatedProductToNative>();

            // Health check is deferred to the local queue by the configured startup delay, in
            // seconds.
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime), new HealthCheckRequest());
        }
    }
}
