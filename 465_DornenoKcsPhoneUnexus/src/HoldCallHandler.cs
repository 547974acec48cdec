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
	public class HoldCallHandler : IHandleMessages<HoldCallRequest>
	{
		private readonly IBus _bus;
		private ILog _logger;

		public IBus Bus
		{
			get { return _bus; }
		}

		public HoldCallHandler(IBus bus)
		{
			this._bus = bus;
			_logger = LogManager.GetLogger(typeof(HoldCallHandler));
		}

		/// <summary>
		/// The reply is built before the provider call; if the call throws, the error is logged and
		/// a reply with Success false is sent instead.
		/// </summary>
		public async Task Handle(HoldCallRequest message)
		{
			try
			{
				var holdCallResponse = new HoldCallResponse();
				// Copies the Rebus correlation id so the reply pairs with the originating request.
				holdCallResponse.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
				holdCallResponse.UniqueId = message.UniqueId;
				holdCallResponse.Success = true;
				holdCallResponse.CallDto = message.CallDto;

				var response = holdCallResponse.InstantiateFrom<HoldCallRequest, HoldCallResponse>(message);

				// Success was set true beforehand; this reply is sent only if the hold does not throw.
				CallManager.UxDialer.Hold(message.SessionId);

				await AldevikBus.Send(Bus, message.ReturnAddress, response);
			}
			catch (Exception ex)
			{
				_logger.Error(ex);
				var failure = new HoldCallResponse { MessageId = MessageContext.Current.Headers["rbs2-corr-id"], UniqueId = message.UniqueId, Success = false, CallDto = message.CallDto };
				await AldevikBus.Send(Bus, message.ReturnAddress, failure.InstantiateFrom<HoldCallRequest, HoldCallResponse>(message));
			}
		}
	}
}
