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
		/// The reply is built first, but a throw from Unhold skips the send, and the error is only
		/// logged.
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

				// Success was already set true before this call and does not depend on its
				// outcome.
				CallManager.UxDialer.Unhold(message.SessionId);

				await AldevikBus.Send(Bus, message.ReturnAddress, response);
			}
			catch (Exception ex)
			{
				_logger.Error(ex);
			}
		}
	}
}
