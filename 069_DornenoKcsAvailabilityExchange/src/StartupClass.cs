/*
 * Once the bus has started, subscribes this endpoint to SearchEmployeePresenceRequest and defers a
 * CacheAvailabilityRequest and then a CacheEmployeeRequest to itself, one second apart, after the
 * configured start-up delay.
 */
using System;
using Dorneno.Kcs.Availability.Messages;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Employees.Messages;

namespace Dorneno.Kcs.Availability.Exchange
{
    public class StartupClass : RebusHost.IWantToRunAfterStartingTheBus
    {
        readonly Rebus.Bus.IBus _bus;

        public StartupClass(Rebus.Bus.IBus bus)
        {
            _bus = bus;
        }

        public void Start()
        {
            _bus.Subscribe<SearchEmployeePresenceRequest>();
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime), new CacheAvailabilityRequest());
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime + 1), new CacheEmployeeRequest());
        }
    }
}
