/*
 * After the Rebus bus starts, sends a CacheEmployeeRequest to this same endpoint, deferred by
 * RebusConfigSettings.StartUpDeferTime seconds, which delays the first employee caching.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Employees.Messages;
using Rebus.Bus;
using static RebusHost;
using System;

namespace Dorneno.Kcs.Employees.Delve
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
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime), new CacheEmployeeRequest());
        }
    }
}
