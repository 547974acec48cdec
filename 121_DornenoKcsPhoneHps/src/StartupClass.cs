/*
 * Wires the phone handler into the bus once it is running: StartupClass.Start hands its injected
 * bus to StartUpActivities, which subscribes to twelve request and status message types and then
 * runs a CallManager built on that bus. StartUpActivities.Stop is the matching shutdown step.
 */
using log4net;
using System;
using Rebus.Bus;
using Rebus.Log4Net;
using Dorneno.Kcs.Phone.Messages;

namespace Dorneno.Kcs.Phone.Hps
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
            StartUpActivities startUpActivities = new StartUpActivities();
            startUpActivities.Start(_bus);
        }
    }

    public class StartUpActivities
    {
        public void Start(IBus bus)
        {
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
            bus.Subscribe<UpdatePhoneStatus>();
            bus.Subscribe<FetchPhoneStatusRequest>();

            // The CallManager is only a local here and is not kept after Start returns.
            CallManager manager = new CallManager(bus);

            manager.Run();
        }

        public void Stop(IBus bus)
        {
            // Stop builds a new CallManager rather than reusing the one from Start, since that
            // instance is not stored.
            CallManager manager = new CallManager(bus);

            manager.Stop();
        }
    }
}
