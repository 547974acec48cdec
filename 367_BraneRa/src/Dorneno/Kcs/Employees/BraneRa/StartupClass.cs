/*
 * Once the Rebus bus has started, sends a CacheEmployeeRequest to this endpoint's own queue,
 * delayed by the configured startup time in seconds and marked as coming from startup.
 */
using Dorneno.Kcs.Configuration;
using Rebus.Bus;
using Dorneno.Kcs.Employees.Messages;
using System;

namespace Dorneno.Kcs.Employees.BraneRa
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
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime), new CacheEmployeeRequest() { CalledFromStartup = true});
        }
    }
}
