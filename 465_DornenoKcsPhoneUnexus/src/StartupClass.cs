/*
 * Runs once the bus has started. It subscribes to each phone request type, starts a CallManager,
 * then hands the thread to ApiSelfHost.Start, which blocks, so this Start does not return while
 * the webhook is open.
 */
using Dorneno.Kcs.Phone.Messages;
using log4net;
using Rebus.Bus;
using RebusHost;
using System;

namespace Dorneno.Kcs.Phone.Unexus
{
	public class StartupClass : IWantToRunAfterStartingTheBus
	{
		private readonly IBus _bus;

		public StartupClass(IBus bus)
		{
			this._bus = bus;
		}

		public void Start()
		{
			_bus.Subscribe<CancelCallRequest>();
			_bus.Subscribe<HangupCallRequest>();
			_bus.Subscribe<HoldCallRequest>();
			_bus.Subscribe<PickupCallRequest>();
			_bus.Subscribe<PlaceCallRequest>();
			_bus.Subscribe<RegisterPeerRequest>();
			_bus.Subscribe<TransferCallRequest>();
			_bus.Subscribe<UnholdCallRequest>();
			_bus.Subscribe<UnregisterPeerRequest>();
			_bus.Subscribe<FetchPhoneStatusRequest>();
			_bus.Subscribe<UpdatePhoneStatus>();

			var callManager = new CallManager(_bus);
			callManager.Run();

			ApiSelfHost.Start();
		}
	}
}
