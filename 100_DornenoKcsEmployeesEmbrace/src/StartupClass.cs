/*
 * After the bus starts, sends a CacheEmployeeRequest to this endpoint's own queue, deferred by
 * RebusConfigSettings.StartUpDeferTime seconds.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Employees.Messages;
using Rebus.Bus;
using static RebusHost;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Employees.Embrace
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
            // The null headers dictionary is cast so the call resolves to this DeferLocal
            // overload.
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime), new CacheEmployeeRequest(), (Dictionary<string, string>)null);
        }
    }
}
