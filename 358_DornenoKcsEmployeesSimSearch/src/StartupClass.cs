/*
 * Runs once after the Rebus bus starts and schedules a CacheEmployeeRequest to this endpoint's own
 * queue, delayed by the configured startup defer time in seconds.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Employees.Messages;
using Rebus.Bus;
using static RebusHost;
using System;

namespace Dorneno.Kcs.Employees.SimSearch
{
    public class StartupClass : IWantToRunAfterStartingTheBus
    {
        private readonly IBus _bus;

        public StartupClass(IBus bus)
        {
            _bus = bus;
        }

        /// <summary>
        /// Method to post the startup message on start
        /// </summary>
        public void Start()
        {
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime), new CacheEmployeeRequest(), null);
        }
    }
}
