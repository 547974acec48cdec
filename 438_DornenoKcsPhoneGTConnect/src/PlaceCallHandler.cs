/*
 * Dials message.Target on the request's session when a PlaceCallRequest arrives, then sends a
 * PlaceCallResponse with the correlation id and UniqueId to the request's ReturnAddress.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Phone.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Phone.GTConnect
{
    // Handle the PlaceCall request message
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
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(PlaceCallHandler));
        }

        public async Task Handle(PlaceCallRequest message)
        {
            try
            {
                var responseMessage = new PlaceCallResponse();
                responseMessage.MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"];
                responseMessage.UniqueId = message.UniqueId;

                var actionMessage = responseMessage.InstantiateFrom(message);

                // Perform any action specific for this request message
                CallManager.GTConnector.DialNumber(message.SessionId, message.Target);

                // Sent only after DialNumber returns; if dialling throws, this line is skipped.
                await Bus.Advanced.Routing.Send(message.ReturnAddress, actionMessage);
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the request counts as handled and the caller
                // gets no reply.
                _logger.Error(ex);
            }
        }
    }
}
