/*
 * Once the bus has started, Start schedules a single CacheEmployeeNoteRequest, marked
 * CalledFromStartup, to this endpoint's own queue. The message is deferred by
 * RebusConfigSettings.StartUpDeferTime seconds.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Employees.Messages;
using log4net;
using Rebus.Bus;
using static RebusHost;
using System;

namespace Dorneno.Kcs.Employees.Lync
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
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime), new CacheEmployeeNoteRequest { CalledFromStartup = true });          
        }
    }
}
