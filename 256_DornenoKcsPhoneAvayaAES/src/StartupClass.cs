/*
 * Runs the phone component's startup once the bus has started. StartupClass only hands its bus to
 * StartUpActivities.Start, which subscribes to the request types, seeds the scheduled unregister
 * loop and starts the CallManager. When the availability component is enabled, it also resets
 * phone status monitoring. Stop unregisters all extensions before stopping a CallManager.
 */
using System.Threading;
using Rebus.Bus;
using Rebus.Handlers;
using RebusHost;
using Dorneno.Kcs.Phone.Messages;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.Phone.AvayaAES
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
            StartUpActivities startUpActivities = new StartUpActivities();
            startUpActivities.Start(_bus);
        }
    }

    public class StartUpActivities
    {
        public void Start(IBus bus)
        {
            //Subscribe to own messages
            bus.Subscribe<RefuseCallRequest>();
            bus.Subscribe<CancelCallRequest>();
            bus.Subscribe<HangupCallRequest>();
            bus.Subscribe<HoldCallRequest>();
            bus.Subscribe<PickupCallRequest>();
            bus.Subscribe<PlaceCallRequest>();
            bus.Subscribe<RegisterPeerRequest>();
            bus.Subscribe<TransferCallRequest>();
            bus.Subscribe<UnholdCallRequest>();
            bus.Subscribe<UnregisterPeerRequest>();
            bus.Subscribe<FetchPhoneStatusRequest>();
            bus.Subscribe<UpdatePhoneStatus>();
            
            //Start the scheduler part
            bus.DeferLocal(AppConfigManager.GetScheduleTime(HandlerSettings.ScheduleTime), new ScheduleRequest(), null);

            //Start the callmanager
            CallManager callManager = new CallManager(bus);
            callManager.Run();
            // Waits one second after Run before the dialer is used for phone status monitors.
            Thread.Sleep(1000);

            if (HandlerSettings.IsAvailabilityComponentEnabled)
            {
                // Constructing the helper also sets its static bus, which
                // PhoneStatusHelper.UpdatePhoneStatus uses for availability messages under the
                // same setting.
                PhoneStatusHelper phoneStatusHelper = new PhoneStatusHelper(bus);
                // if there are any remaining extensions that were being monitored for phone status, stop monitoring on those extensions
                phoneStatusHelper.StopMonitorOnPhoneStatusDeviceFromFile();
                // Old monitors from the file are stopped before new ones are set.
                phoneStatusHelper.SetMonitorOnAllExtensions();
            }
        }

        public void Stop(IBus bus)
        {
            CallManager callManager = new CallManager(bus);
            CallManager.UnregisterAllExtensions();
            callManager.Stop();
        }
    }
   
}
