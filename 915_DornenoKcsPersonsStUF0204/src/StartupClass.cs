using System;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Persons.Messages;
using Rebus.Bus;
using RebusHost;

namespace Dorneno.Kcs.Persons.StUF0204
{
    /// <summary>
    /// Runs once the bus has started: subscribes to the person requests its handlers answer and
    /// schedules the first health check.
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
            // Each subscription request is sent before the next one. ProcessBaseInfomationRequest
            // has no publisher that a route names: its handler takes it when it is sent here.
            _bus.Subscribe<SearchPersonRequest>().Wait();
            _bus.Subscribe<FetchPersonDetailRequest>().Wait();
            _bus.Subscribe<CreateOrUpdatePersonRequest>().Wait();
            _bus.Subscribe<SearchRelatedPersonToNative>().Wait();
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime), new HealthCheckRequest());
        }
    }
}
