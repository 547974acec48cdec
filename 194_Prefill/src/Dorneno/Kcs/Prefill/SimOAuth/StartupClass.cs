/*
 * Subscribes the bus to prefill and content request messages once the host has started it, so
 * published requests of both types reach this endpoint.
 */
using System;
using log4net;
using Rebus.Bus;
using Dorneno.Kcs.Prefill.Messages;

namespace Dorneno.Kcs.Prefill.SimOAuth
{
    public class StartupClass : RebusHost.IWantToRunAfterStartingTheBus
    {
        private readonly IBus _bus;
        private ILog _logger;
        
        public StartupClass(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(StartupClass));
        }

        public void Start()
        {
            _bus.Subscribe<StartPrefillRequest>();
            _bus.Subscribe<StartContentRequest>();
        }
    }
}
