/*
 * After the bus starts, queues a CacheEmployeeRequest to this endpoint, marked as coming from
 * startup and delayed by the configured number of seconds.
 */
using System;

using Dorneno.Kcs.Employees.Messages;
using Rebus.Bus;
using static RebusHost;

namespace Dorneno.Kcs.Employees.Ldap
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
            _bus.DeferLocal(TimeSpan.FromSeconds(Configuration.RebusConfigSettings.StartUpDeferTime), new CacheEmployeeRequest() { CalledFromStartup = true });
        }
    }
}
