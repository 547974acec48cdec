using Dorneno.Kcs.Chat.Messages;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Rebus.Bus;
using RebusHost;
using System;
namespace Dorneno.Kcs.Chat.Cdr
{
    /// <summary>
    /// Requests queue allocation once the bus is running.
    /// </summary>
    public class StartupClass : IWantToRunAfterStartingTheBus
    {
        private readonly IBus _bus;

        public StartupClass(IBus bus)
        {
            _bus = bus;
        }

        public void Start()
        {
            // The request is deferred to this endpoint by the configured startup delay, in
            // seconds, with the system session that the authentication handler lets through.
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime),
                new QueueAllocationRequest { SessionId = SessionTokenManager.StaticSystemSessionId });
        }
    }
}
