/*
 * Handles a HangupCallRequest from the bus by ending the call for the request's session through
 * CallManager.Dialer.TerminateCall. It then replies to the request's return address with a
 * HangupCallResponse carrying the incoming correlation header as MessageId, plus the request's
 * UniqueId and CallDto. Any exception is logged and answered with a response whose Success is
 * false, instead of being rethrown.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Phone.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Phone.Cisco
{
    public class HangupCallHandler : IHandleMessages<HangupCallRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }

        private IMessageContext _messageContext;

        /// <summary>
        /// Uses the context given to the second constructor when there is one; otherwise uses the
        /// ambient Rebus context of the message being handled.
        /// </summary>
        public IMessageContext MessageContextObj
        {
            get
            {
                return _messageContext ?? Rebus.Pipeline.MessageContext.Current;
            }
        }

        public HangupCallHandler(IBus bus)
        {
            this._bus = bus;
            this._logger = LogManager.GetLogger(typeof(HangupCallHandler));
        }
        public HangupCallHandler(IBus bus, IMessageContext messageContext)
        {
            this._bus = bus;
            this._logger = LogManager.GetLogger(typeof(HangupCallHandler));
            _messageContext = messageContext;
        }

        public async Task Handle(HangupCallRequest message)
        {
            try {
                // This throws if the correlation header is absent. Other errors are logged and
                // answered with Success false.
                var response = new HangupCallResponse() { MessageId = MessageContextObj.Headers["rbs2-corr-id"].ToString(), UniqueId = message.UniqueId, Success = true, CallDto = message.CallDto };

              

                // Success is set before the hangup is attempted. If TerminateCall throws, this
                // response is not sent; the catch sends one with Success false.
                CallManager.Dialer.TerminateCall(message.SessionId);

                // If this send throws, the catch sends a second response, with Success false, to
                // the same address.
                await AldevikBus.Send(Bus, message.ReturnAddress, response);
            } catch (Exception exc) {
                _logger.Error(exc);
                // This also reads the correlation header, so if that header caused the failure,
                // this line throws again and the exception leaves the handler.
                var failure = new HangupCallResponse() { MessageId = MessageContextObj.Headers["rbs2-corr-id"].ToString(), UniqueId = message.UniqueId, Success = false, CallDto = message.CallDto };
                await AldevikBus.Send(Bus, message.ReturnAddress, failure);
                }
        }
    }
}
