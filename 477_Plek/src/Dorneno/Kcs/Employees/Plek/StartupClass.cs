/*
 * Once the bus has started, schedules a CacheEmployeeRequest to this endpoint's own queue after
 * the configured start-up delay in seconds.
 */
using System;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Employees.Messages;
using Rebus.Bus;

namespace Dorneno.Kcs.Employees.Plek
{
    public class StartupClass: RebusHost.IWantToRunAfterStartingTheBus
    {
        private readonly IBus _bus;

        public StartupClass(IBus bus)
        {
            _bus = bus;
        }

        public void Start()
        {
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime), new CacheEmployeeRequest());
        }
    }
}
