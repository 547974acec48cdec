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
	public class HangupCallHandler : IHandleMessages<HangupCallRequest>
	{
		private readonly IBus _bus;
		private ILog _logger;

		public IBus Bus
		{
			get { return _bus; }
		}

		public HangupCallHandler(IBus bus)
		{
			this._bus = bus;
			_logger = LogManager.GetLogger(typeof(HangupCallHandler));
		}

		/// <summary>
		/// The reply is built before the provider call, so a throwing call skips the send; the
		/// exception is logged and the caller receives a reply with Success false.
		/// </summary>
		public async Task Handle(HangupCallRequest message)
		{
			try
			{
				var hangupCallResponse = new HangupCallResponse();
				// The Rebus correlation id header is copied so the caller can match this reply to
				// its request.
				hangupCallResponse.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
				hangupCallResponse.UniqueId = message.UniqueId;
				hangupCallResponse.Success = true;
				hangupCallResponse.CallDto = message.CallDto;

				var response = hangupCallResponse.InstantiateFrom<HangupCallRequest, HangupCallResponse>(message);

				// Success is already set to true here; this reply is sent only if the hangup does
				// not throw.
				CallManager.UxDialer.Hangup(message.SessionId);

				await AldevikBus.Send(Bus, message.ReturnAddress, response);
			}
			catch (Exception ex)
			{
				_logger.Error(ex);
				var failure = new HangupCallResponse { MessageId = MessageContext.Current.Headers["rbs2-corr-id"], UniqueId = message.UniqueId, Success = false, CallDto = message.CallDto };
				await AldevikBus.Send(Bus, message.ReturnAddress, failure.InstantiateFrom<HangupCallRequest, HangupCallResponse>(message));
			}
		}
	}
}
