/*
 * Runs after the Rebus bus starts. It subscribes this endpoint to three request types and then
 * schedules a HealthCheckRequest to itself after a configured delay.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Products.Messages;
using Rebus.Bus;
using System;

namespace Dorneno.Kcs.Products.SimSearch1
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
            _bus.Subscribe<SearchProductRequest>();
            _bus.Subscribe<FetchProductDetailRequest>();
            _bus.Subscribe<SearchRelatedProductToNative>();

            // The delay is StartUpDeferTime seconds, so a value of 30 gives a 30-second wait. The
            // null argument means no extra headers are sent.
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime), new HealthCheckRequest(), null);
        }
    }
}
