/*
 * Starts the recurring cache cycle once the bus is running by deferring the first
 * CacheEmployeeRequest to this endpoint by RebusConfigSettings.StartUpDeferTime seconds; each
 * handled request then schedules the next.
 */
using System;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Employees.Messages;
using Rebus.Bus;
namespace Dorneno.Kcs.Employees.Norrevia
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
