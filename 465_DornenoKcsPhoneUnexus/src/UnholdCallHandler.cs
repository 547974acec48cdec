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
	public class UnholdCallHandler : IHandleMessages<UnholdCallRequest>
	{
		private readonly IBus _bus;
		private ILog _logger;

		public IBus Bus
		{
			get { return _bus; }
		}

		public UnholdCallHandler(IBus bus)
		{
			this._bus = bus;
			_logger = LogManager.GetLogger(typeof(UnholdCallHandler));
		}

		/// <summary>
		/// The reply is built first, but a throw from Unhold skips the send; the error is logged
		/// and a reply with Success false is sent.
		/// </summary>
		public async Task Handle(UnholdCallRequest message)
		{
			try
			{
				var unholdCallResponse = new UnholdCallResponse();
				// Copies the Rebus correlation id so the reply pairs with the request.
				unholdCallResponse.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
				unholdCallResponse.UniqueId = message.UniqueId;
				unholdCallResponse.Success = true;
				unholdCallResponse.CallDto = message.CallDto;

				var response = unholdCallResponse.InstantiateFrom<UnholdCallRequest, UnholdCallResponse>(message);

				// Success was already set true before this call; this reply is sent only if the
				// unhold does not throw.
				CallManager.UxDialer.Unhold(message.SessionId);

				await AldevikBus.Send(Bus, message.ReturnAddress, response);
			}
			catch (Exception ex)
			{
				_logger.Error(ex);
				var failure = new UnholdCallResponse { MessageId = MessageContext.Current.Headers["rbs2-corr-id"], UniqueId = message.UniqueId, Success = false, CallDto = message.CallDto };
				await AldevikBus.Send(Bus, message.ReturnAddress, failure.InstantiateFrom<UnholdCallRequest, UnholdCallResponse>(message));
			}
		}
	}
}
