/*
 * Once the bus is running, defers the first picture-cache request to this endpoint by the
 * configured number of seconds; the handler then reschedules itself.
 */
using System;
using Rebus.Bus;
using Dorneno.Kcs.Employees.Messages;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.Employees.BeltaLin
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
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime), new CacheEmployeePictureRequest());
        }
    }
}
