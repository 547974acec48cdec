using Dorneno.Kcs.Phone.Messages;
using Rebus.Bus;

namespace Dorneno.Kcs.Phone.Mitel
{
    /// <summary>
    /// The Mitel connector's start, as its sibling connectors start: it subscribes to the phone
    /// requests its handlers take, starts the OIG dialer and, when phone status is monitored,
    /// monitors every employee's extension.
    /// </summary>
    public class StartupClass : RebusHost.IWantToRunAfterStartingTheBus
    {
        private readonly IBus _bus;

        public StartupClass(IBus bus)
        {
            _bus = bus;
        }

        public void Start()
        {
            _bus.Subscribe<CancelCallRequest>().Wait();
            _bus.Subscribe<FetchPhoneStatusRequest>().Wait();

            new CallManager(_bus).Run();

            if (HandlerSettings.EnablePhoneStatusMonitoring)
            {
                new PhoneStatusHelper(_bus).SetMonitorOnAllExtensions();
            }
        }
    }
}
