/*
 * Handles a dial-out request. It builds a reply with the correlation id and UniqueId, asks
 * UxDialer to dial message.Target for the session, and sends the reply to the request's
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
	public class PlaceCallHandler : IHandleMessages<PlaceCallRequest>
	{
		private readonly IBus _bus;
		private ILog _logger;

		public IBus Bus
		{
			get { return _bus; }
		}

		public PlaceCallHandler(IBus bus)
		{
			this._bus = bus;
			_logger = LogManager.GetLogger(typeof(PlaceCallHandler));
		}

		public async Task Handle(PlaceCallRequest message)
		{
			try
			{
				var placeCallResponse = new PlaceCallResponse();
				placeCallResponse.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
				placeCallResponse.UniqueId = message.UniqueId;

				var response = placeCallResponse.InstantiateFrom<PlaceCallRequest, PlaceCallResponse>(message);

				CallManager.UxDialer.DialNumber(message.SessionId, message.Target);

				await AldevikBus.Send(Bus, message.ReturnAddress, response);
			}
			catch (Exception ex)
			{
				// Errors are only logged. A failed dial sends no reply and is not rethrown, so the
				// bus treats the message as handled.
				_logger.Error(ex);
			}
		}
	}
}
