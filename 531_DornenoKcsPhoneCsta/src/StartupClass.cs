/*
 * Runs once the bus has started: subscribes to every phone request type listed, starts the call
 * manager, and, when availability or phone status monitoring is on, starts monitoring the employee
 * extensions. StartUpActivities also offers Stop, which calls Stop on a new CallManager.
 */
using Rebus.Bus;
using Dorneno.Kcs.Phone.Messages;
namespace Dorneno.Kcs.Phone.Csta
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
            StartUpActivities activities = new StartUpActivities();
            activities.Start(_bus);
        }
    }

    public class StartUpActivities
    {
        public void Start(IBus bus)
        {
            bus.Subscribe<CancelCallRequest>();
            bus.Subscribe<HangupCallRequest>();
            bus.Subscribe<HoldCallRequest>();
            bus.Subscribe<PickupCallRequest>();
            bus.Subscribe<PlaceCallRequest>();
            bus.Subscribe<RegisterPeerRequest>();
            bus.Subscribe<TransferCallRequest>();
            bus.Subscribe<UnholdCallRequest>();
            bus.Subscribe<UnregisterPeerRequest>();
            bus.Subscribe<UpdatePhoneStatus>();
            bus.Subscribe<FetchPhoneStatusRequest>();

            // CallManager is run before monitoring is set up; SetMonitorOnAllExtensions does
            // nothing while CallManager.Dialer is null.
            CallManager cm = new CallManager(bus);
            cm.Run();

            if (HandlerSettings.IsAvailabilityComponentEnabled || HandlerSettings.EnablePhoneStatusMonitoring)
            {
                PhoneStatusHelper helper = new PhoneStatusHelper(bus);
                helper.SetMonitorOnAllExtensions();
            }
        }

        public void Stop(IBus bus)
        {
            CallManager cm = new CallManager(bus);
            cm.Stop();
        }
    }
}
