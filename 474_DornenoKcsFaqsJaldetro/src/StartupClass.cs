using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Faqs.Messages;
using Rebus.Bus;
using RebusHost;
using System;

namespace Dorneno.Kcs.Faqs.Jaldetro
{
    /// <summary>
    /// Runs once the bus has started, as the other FAQ connectors' start does.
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
            // The detail requests of FAQs that this connector found.
            _bus.Subscribe<FetchFaqDetailRequest>();
            // Schedules the first health check locally after the startup delay.
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime), new HealthCheckRequest(), null);
        }
    }
}
