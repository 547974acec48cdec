/*
 * Handles a peer unregistration request. It replies on the bus with the result of
 * CallManager.Unregister as Success, or with Success false after logging any exception.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Phone.Messages;
using log4net;
using Newtonsoft.Json;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Phone.Unexus
{
	public class UnregisterPeerHandler : IHandleMessages<UnregisterPeerRequest>
	{
		private readonly IBus _bus;
		private ILog _logger;

		public IBus Bus
		{
			get { return _bus; }
		}

		public UnregisterPeerHandler(IBus bus)
		{
			this._bus = bus;
			_logger = LogManager.GetLogger(typeof(UnregisterPeerHandler));
		}

		public async Task Handle(UnregisterPeerRequest message)
		{
			try
			{
				// A new CallManager is created here for each request, whereas RegisterPeerHandler
				// registers through the static CallManager.Register. StartupClass also builds its
				// own separate instance.
				var callManager = new CallManager(_bus);

				var unregisterPeerResponse = new UnregisterPeerResponse();
				unregisterPeerResponse.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
				unregisterPeerResponse.UniqueId = message.UniqueId;
				unregisterPeerResponse.Success = callManager.Unregister(message.Extension, message.SessionId);

				var response = unregisterPeerResponse.InstantiateFrom<UnregisterPeerRequest, UnregisterPeerResponse>(message);

				await AldevikBus.Send(Bus, message.ReturnAddress, response);
			}
			catch (Exception ex)
			{
				_logger.Error(ex);
				// Success false is sent for any exception, including a failure inside Unregister
				// itself.
				var failure = new UnregisterPeerResponse { MessageId = MessageContext.Current.Headers["rbs2-corr-id"], UniqueId = message.UniqueId, Success = false };
				await AldevikBus.Send(Bus, message.ReturnAddress, failure.InstantiateFrom<UnregisterPeerRequest, UnregisterPeerResponse>(message));
			}
		}
	}
}
