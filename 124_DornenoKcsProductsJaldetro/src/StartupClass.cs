/*
 * Runs after the bus starts: it subscribes this endpoint to three product request message types,
 * then defers one HealthCheckRequest to its own queue after the configured startup delay in
 * seconds.
 */
using Rebus.Bus;
using System;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Products.Messages;
using RebusHost;

namespace Dorneno.Kcs.Products.Jaldetro
{
    public class StartupClass : IWantToRunAfterStartingTheBus
    {
        readonly IBus _bus;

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
