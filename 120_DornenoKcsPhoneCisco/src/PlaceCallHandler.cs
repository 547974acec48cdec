/*
 * Handles a PlaceCallRequest by dialing the request's Target for its session through
 * CallManager.Dialer.DialNumber, then replying to the return address with a PlaceCallResponse
 * built from the request. A failure is logged and rethrown, so no reply is sent and Rebus handles
 * the message as failed.
 */
using Dorneno.Kcs.Phone.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Threading.Tasks;
using Rebus.Pipeline;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Phone.Cisco
{
    public class PlaceCallHandler : IHandleMessages<PlaceCallRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public PlaceCallHandler(IBus bus)
        {
            this._bus = bus;
            this._logger = LogManager.GetLogger(typeof(PlaceCallHandler));
        }

        public async Task Handle(PlaceCallRequest message)
        {
            try {
                var response = new PlaceCallResponse() { MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"].ToString(), UniqueId = message.UniqueId };

                response = response.InstantiateFrom<PlaceCallRequest, PlaceCallResponse>(message);

               
                    // Dialing comes before the reply, so a DialNumber exception stops the reply.
                    CallManager.Dialer.DialNumber(message.SessionId, message.Target);
              
                await AldevikBus.Send(_bus, message.ReturnAddress, response);
            } catch (Exception exc) {
                _logger.Error(exc);
                throw;
                }
        }
    }
}
