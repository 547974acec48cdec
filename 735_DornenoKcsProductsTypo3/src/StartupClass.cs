using System;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Products.Messages;
using Rebus.Bus;
using RebusHost;

namespace Dorneno.Kcs.Products.Typo3
{
    /// <summary>
    /// Runs once the bus has started: subscribes to the product detail requests and schedules the
    /// first health check.
    /// </summary>
    public class StartupClass : IWantToRunAfterStartingTheBus
    {
        private readonly IBus _bus;

        public StartupClass(IBus bus)
        {
            _bus = bus;
        }

        public void Start()
        {
            // Each subscription request is sent before the next one.
            _bus.Subscribe<FetchProductDetailRequest>().Wait();
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime), new HealthCheckRequest());
        }
    }
}
