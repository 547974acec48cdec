/*
 * Dials the request's Target number for its session through CallManager.Dialer and replies with a
 * PlaceCallResponse.
 */
using System;
using System.Threading.Tasks;
using log4net;
using Rebus.Bus;
using Dorneno.Kcs.Phone.Messages;
using Dorneno.Kcs.Core.Messages;
using Rebus.Pipeline;

namespace Dorneno.Kcs.Phone.Csta
{
    public class PlaceCallHandler : Rebus.Handlers.IHandleMessages<PlaceCallRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;
        public IBus Bus { get { return _bus; } }
        public PlaceCallHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(PlaceCallHandler));
        }

        public async Task Handle(PlaceCallRequest message)
        {
            
            try
            {
                // The reply carries only the correlation id and UniqueId before InstantiateFrom,
                // and it is sent only once DialNumber has returned.
                var response = new PlaceCallResponse {MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId], UniqueId = message.UniqueId};
                PlaceCallResponse placeCallResponse = response.InstantiateFrom<PlaceCallRequest, PlaceCallResponse>(message);
                CallManager.Dialer.DialNumber(message.SessionId, message.Target);

                await AldevikBus.Send(Bus, message.ReturnAddress, placeCallResponse);
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the sender gets no reply and the bus treats
                // the message as handled.
                _logger.Error(ex);
            }
        }
    }
}
