/*
 * Handles a request to answer a call. It builds a reply with the correlation id, UniqueId and
 * CallDto, asks UxDialer to answer the session, then sends the reply to the request's
 * ReturnAddress.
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
	public class PickupCallHandler : IHandleMessages<PickupCallRequest>
	{
		private readonly IBus _bus;
		private ILog _logger;

		public IBus Bus
		{
			get { return _bus; }
		}

		public PickupCallHandler(IBus bus)
		{
			this._bus = bus;
			_logger = LogManager.GetLogger(typeof(PickupCallHandler));
		}

		public async Task Handle(PickupCallRequest message)
		{
			try
			{
				var pickupCallResponse = new PickupCallResponse();
				// MessageId comes from the Rebus correlation id header of the incoming message. If
				// that header is absent, the indexer throws, and the catch logs and rethrows.
				pickupCallResponse.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
				pickupCallResponse.UniqueId = message.UniqueId;
				pickupCallResponse.CallDto = message.CallDto;

				var response = pickupCallResponse.InstantiateFrom<PickupCallRequest, PickupCallResponse>(message);

				// If answering throws, the reply built above is never sent; the error is logged
				// and rethrown, so the bus retries the request.
				CallManager.UxDialer.Answer(message.SessionId);

				await AldevikBus.Send(Bus, message.ReturnAddress, response);
			}
			catch (Exception ex)
			{
				_logger.Error(ex);
				throw;
			}
		}
	}
}
