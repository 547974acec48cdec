/*
 * Runs once after the bus has started and fills the native employee cache. Any exception from that
 * step is discarded without logging, so startup carries on.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Employees.Entities;
using log4net;
using Rebus.Bus;
using System;
using System.Collections.Concurrent;
namespace Dorneno.Kcs.Employees.Coordinator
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
            try
            {
                CacheEmployeeHandler.CacheNativeEmployee();                
            }
            catch (Exception)
            {
            }
        }
    }
}
