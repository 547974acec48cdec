using System;
using Rebus.Bus;
using Dorneno.Kcs.Email.Messages;

namespace Dorneno.Kcs.Email.Send
{
    /// <summary>
    /// Once the bus is running, Start subscribes it to SendEmailRequest messages, using the bus
    /// passed to the constructor.
    /// </summary>
    public class StartupClass : RebusHost.IWantToRunAfterStartingTheBus
    {
        readonly IBus _bus;

        public StartupClass(IBus bus)
        {
            this._bus = bus;
        }

        public void Start()
        {
            _bus.Subscribe<SendEmailRequest>();
        }
    }
}
