/*
 * After the bus starts, queues a CacheEmployeeRequest to its own endpoint, deferred by the
 * configured startup delay in seconds, so caching begins once running.
 */
using Rebus.Bus;
using static RebusHost;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Employees.Messages;
using System;

namespace Dorneno.Kcs.Employees.SimSite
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
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime), new CacheEmployeeRequest());
        }
    }
}
