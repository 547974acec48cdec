/*
 * Schedules the first CacheEmployeeRequest once the bus runs, deferred by
 * RebusConfigSettings.StartUpDeferTime seconds; each handled request then defers the next one
 * itself.
 */
using System;
using Rebus.Bus;
using Dorneno.Kcs.Employees.Messages;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.Employees.Atimo
{
    public class StartupClass : RebusHost.IWantToRunAfterStartingTheBus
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
