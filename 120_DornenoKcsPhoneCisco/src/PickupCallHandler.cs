/*
 * Handles a PickupCallRequest by answering the incoming call of the request's session through
 * CallManager.Dialer.AnswerIncomingCall. It then replies with a PickupCallResponse carrying the
 * correlation header, UniqueId and CallDto. On any exception it logs the error and rethrows, so no
 * reply is sent and Rebus treats the delivery as failed.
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
    public class PickupCallHandler : IHandleMessages<PickupCallRequest>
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

        public PickupCallHandler(IBus bus)
        {
            this._bus = bus;
            this._logger = LogManager.GetLogger(typeof(PickupCallHandler));
        }
        public PickupCallHandler(IBus bus, IMessageContext messageContext)
        {
            this._bus = bus;
            this._logger = LogManager.GetLogger(typeof(PickupCallHandler));
            _messageContext = messageContext;
        }

        public async Task Handle(PickupCallRequest message)
        {
            try {
                var response = new PickupCallResponse() { MessageId = MessageContextObj.Headers["rbs2-corr-id"].ToString(), UniqueId = message.UniqueId, CallDto = message.CallDto };

                

                // Answering happens before the reply is sent, so an exception here means no
                // PickupCallResponse is sent.
                CallManager.Dialer.AnswerIncomingCall(message.SessionId);

                await AldevikBus.Send(Bus, message.ReturnAddress, response);
            } catch (Exception exc) {
                _logger.Error(exc);
                // A bare throw keeps the original stack trace.
                throw;
                }
        }
    }
}
