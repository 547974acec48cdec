/*
 * Brings the phone endpoint up and down. Start subscribes the bus to eleven request and status
 * message types, runs a CallManager and then starts the webhook server. Stop unregisters all
 * extensions before stopping a CallManager.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Phone.Messages;
using Rebus.Bus;
using System;

namespace Dorneno.Kcs.Phone.GTConnect
{
    public class StartUpActivities
    {
        /// <summary>
        /// Returns only after ApiSelfHost.Start does, and that waits for a console line, so the
        /// caller is held for as long as the webhook server runs.
        /// </summary>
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
            bus.Subscribe<FetchPhoneStatusRequest>();
            bus.Subscribe<UpdatePhoneStatus>();

            // Start the Callmanager. This will connect with GTConnect
            CallManager manager = new CallManager(bus);
            manager.Run();

            // Start web server to be able to receive callback events
            ApiSelfHost.Start();
        }

        public void Stop(IBus bus)
        {
            CallManager manager = new CallManager(bus);
            CallManager.UnregisterAllExtensions();
            manager.Stop();
        }
    }
}
