/*
 * Handles a hang-up request by asking EventSenderToHps to post a disconnect for the session's
 * extension and replying with the request's CallDto and a success flag. Success is false when the
 * session has no monitored extension or the post fails. If anything throws, the error is logged
 * and a reply with Success false is still sent, so the caller gets an answer either way.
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
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(HangupCallHandler));
        }

        public async Task Handle(HangupCallRequest message)
        {
            try{
            HangupCallResponse response = new HangupCallResponse().InstantiateFrom(message);
            response.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
            response.UniqueId = message.UniqueId;
            response.CallDto = message.CallDto;

            EventSenderToHps sender = new EventSenderToHps();
            // On success SendDisconnectCall also marks the extension's call as Ended in
            // CallManager.
            response.Success = sender.SendDisconnectCall(message.SessionId);

            await AldevikBus.Send(Bus, message.ReturnAddress, response);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // The failure reply repeats the correlation id, unique id and CallDto and sets
                // Success to false, all through an object initializer before InstantiateFrom is
                // applied.
                HangupCallResponse failure = new HangupCallResponse { MessageId = MessageContext.Current.Headers["rbs2-corr-id"], UniqueId = message.UniqueId, CallDto = message.CallDto, Success = false }.InstantiateFrom(message);
                await AldevikBus.Send(Bus, message.ReturnAddress, failure);
            }
        }
    }
}
