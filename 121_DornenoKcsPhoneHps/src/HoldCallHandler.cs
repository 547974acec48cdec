/*
 * Handles a hold request: it posts a hold for the session's monitored extension through
 * EventSenderToHps and replies to the return address with the request's CallDto and a success flag
 * under the same correlation id. A successful post also sets the extension's call to Hold in
 * CallManager. On any exception the error is logged and a reply still goes out, with Success
 * false.
 */
using System;
using System.Threading.Tasks;
using log4net;
using Rebus.Handlers;
using Rebus.Bus;
using Dorneno.Kcs.Core.Messages;
using Rebus.Pipeline;
using Dorneno.Kcs.Phone.Messages;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Phone.Global;

namespace Dorneno.Kcs.Phone.Hps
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
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(HoldCallHandler));
        }

        public async Task Handle(HoldCallRequest message)
        {
            try{
            HoldCallResponse response = new HoldCallResponse().InstantiateFrom(message);
            response.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
            response.UniqueId = message.UniqueId;
            // This echoes the CallDto from the request; it is not looked up in CallManager.
            response.CallDto = message.CallDto;

            EventSenderToHps sender = new EventSenderToHps();
            // Success means that the integration server took the request; a failed send gives
            // false.
            response.Success = sender.SendHoldCall(message.SessionId);

            await AldevikBus.Send(Bus, message.ReturnAddress, response);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // Fields are set by object initializer before InstantiateFrom here, whereas the
                // normal path calls InstantiateFrom first and sets the fields after.
                HoldCallResponse failure = new HoldCallResponse { MessageId = MessageContext.Current.Headers["rbs2-corr-id"], UniqueId = message.UniqueId, CallDto = message.CallDto, Success = false }.InstantiateFrom(message);
                await AldevikBus.Send(Bus, message.ReturnAddress, failure);
            }
        }
    }
}
