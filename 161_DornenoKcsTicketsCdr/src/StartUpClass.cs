using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Tickets.Messages;
using Rebus.Bus;
using System;

namespace Dorneno.Kcs.Tickets.Cdr
{
	public class StartUpClass : RebusHost.IWantToRunAfterStartingTheBus 
    {
        private readonly IBus _bus;      

        public StartUpClass(IBus bus)
        {
            _bus = bus;           
        }

        public void Start()
        {      
            // The delay lets the bus and the configuration settle before the first reminder
            // schedule is set up. The deferred message is not awaited; it carries the system
            // session, as the session check asks of every message.
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime), new SendTicketReminderRequest() { CalledFromStartup = true, SessionId = SessionTokenManager.StaticSystemSessionId });
        }
    }
}
